using UnityEngine;

public class SlowMotionIcon : MonoBehaviour {

	public float _speed;

	private Transform _myTransform;

	// Use this for initialization
	void Start () 
	{
		_myTransform=transform;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Moves toward -Z in local space at _speed units per second, independent of frame rate.
		_myTransform.Translate(-Vector3.forward * _speed * Time.deltaTime);
	}
}
