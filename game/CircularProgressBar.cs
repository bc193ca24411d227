/*
 * Counts a power-up's running time, shows it as a shrinking bar through the material's _Cutoff,
 * and calls DisablePowerUp when time runs out; Init restarts the count.
 */
using UnityEngine;

public class CircularProgressBar : MonoBehaviour {
	public float _fTotalDuration;
	public float mfCurrentDuration;
	private bool display;
	public Renderer lifeBar;
	private Transform myTransform;
	
	public SuperFlickManager _superFlickManager;
	// Use this for initialization
	void Start () {
		myTransform=transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(display)
		{
			if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
			{
				if(!Mathf.Approximately(mfCurrentDuration,_fTotalDuration))
				{ 
					mfCurrentDuration+=Time.deltaTime;
					// InverseLerp runs from 1 at the start to 0 at the end: with _fTotalDuration
					// 10, after 2.5 s the cutoff is 0.75.
					lifeBar.material.SetFloat("_Cutoff",Mathf.InverseLerp(_fTotalDuration,0,mfCurrentDuration));
				}
				if(mfCurrentDuration>=_fTotalDuration)
				{
					_superFlickManager.DisablePowerUp();
				}
			}
		}
	}
	
	public void Init()
	{
		display=true;
		mfCurrentDuration=0;
		enabled=true;
	}
}
