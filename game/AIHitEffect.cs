/*
 * Scatters its listed rigidbodies outward from its own position with a spin when it wakes, then
 * destroys itself once _destroyTime seconds have passed since Start.
 */
using UnityEngine;

public class AIHitEffect : MonoBehaviour {
	
	public Rigidbody[] bodies;
	
	public float _destroyTime;
	private float _mStartTime;
	// Use this for initialization
	void Start () {
		_mStartTime=Time.time;
	}
	public float _speed=2;
	public float _angularVelocity=8;
	void Awake()
	{
		foreach(Rigidbody body in bodies)
		{
			_speed=Random.Range(_speed,_speed);
			body.velocity=(body.transform.position-transform.position).normalized*_speed;
			body.angularVelocity=body.transform.up*_angularVelocity;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time-_mStartTime>=_destroyTime)
		{
			Destroy(gameObject);
		}
	}
}
