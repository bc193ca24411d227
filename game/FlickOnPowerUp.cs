/*
 * Flicks each AI crossed during one drag, possibly several in a row. While the pointer is down in
 * a running game, a swipe starts where the ray first meets an AI. Once the ray hits something not
 * tagged AI at least swipeDistance pixels from that start, the AI is flicked toward the hit point,
 * scored and voiced. Release resets the state.
 */
using UnityEngine;

public class FlickOnPowerUp : MonoBehaviour {
	
	public float swipeDistance=10;
	private Vector3 _mStartTouchPosition;
	private Vector3 _mCurrentTouchPosition;
	Ray ray;
	RaycastHit hit;
	private GameObject _mHittedAI;
	private bool _mIsAITouch;
	private AIManager _mAiManager;
	public ScoreManager _scoreManager;
	public AudioClip _blackBirdSound;
	public AudioClip flickClip;
	public enum _flickStates {IDLE,ACTIVE};
	
	public _flickStates _mCurrentState=_flickStates.IDLE;
	// Use this for initialization
	void Start () {
		// swipeDistance is set for a 480-pixel-wide screen and scaled to the real width; 10
		// becomes 20 at 960 pixels.
		swipeDistance*=Screen.width/480.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			if(Input.GetMouseButtonDown(0))
			{
				_mCurrentState=_flickStates.ACTIVE;
			}
			if(_mCurrentState==_flickStates.ACTIVE)
			{ 
				_mCurrentTouchPosition=Input.mousePosition;
				ray  = Camera.main.ScreenPointToRay (_mCurrentTouchPosition);
				// A ray that misses leaves hit empty, so the touch is judged only when it hits.
				bool _mIsHit=Physics.Raycast(ray.origin,ray.direction,out hit,Mathf.Infinity);
				if(_mIsHit && _mIsAITouch==false && hit.collider.tag=="AI")
				{
					_mIsAITouch=true;
					_mStartTouchPosition=_mCurrentTouchPosition;
					_mHittedAI=hit.collider.gameObject;
				}
				if(_mIsHit && _mIsAITouch==true && hit.collider.tag!="AI")
				{ 
					// Squared lengths avoid a square root; the threshold is still swipeDistance
					// pixels.
					if((_mCurrentTouchPosition-_mStartTouchPosition).sqrMagnitude>=(swipeDistance*swipeDistance))
					{
						_mAiManager=_mHittedAI.GetComponent<AIManager>();
						// Unlike FlickController, counter is only read here, and an AI already
						// flicked is skipped.
						if(_mAiManager._isFlicked==false && _mAiManager.counter<2)
						{
							if(_mHittedAI.transform.position.z>1.8f)
							{
								bool _misFliped=_mAiManager.AddForceOnFlick(hit.point);
								
								if(_mHittedAI.transform.position.z>34)
								{
									_scoreManager.AddScore(100,0);
									_scoreManager.DisplayScore(_mCurrentTouchPosition,false);
								}
								else
								{
									_scoreManager.AddScore(100,50);
									_scoreManager.DisplayScore(_mCurrentTouchPosition,true);
								}
								
								if(_mHittedAI.name=="Black1" || _mHittedAI.name=="Black2")
									AudioSource.PlayClipAtPoint(_blackBirdSound,Vector3.zero);
								else
									AudioSource.PlayClipAtPoint(flickClip,Vector3.zero);
							}
						}
						// Clearing the touch lets the same drag start a new swipe on another AI.
						_mIsAITouch=false;
						_mStartTouchPosition=Vector3.zero;
					}
				}
			}
		}
		// Release is checked outside the running-state test, so the state also resets while
		// paused.
		if(Input.GetMouseButtonUp(0))
		{
			ResetValues();
		}
	}
	
	public void ResetValues()
	{
		_mCurrentState=_flickStates.IDLE;
		_mStartTouchPosition=Vector3.zero;
		_mIsAITouch=false;
	}
}
