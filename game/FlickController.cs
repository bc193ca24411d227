/*
 * Turns a mouse or touch swipe across an AI into a flick. A press sets ACTIVE, and each frame a
 * ray from the pointer records any AI it touches. Once the pointer is _swipeDistance pixels from
 * the press and the ray hits something other than AI, that AI is flicked toward the hit point and
 * scored. The state resets after that, or on release.
 */
using UnityEngine;

public class FlickController : MonoBehaviour {
	
	public float _swipeDistance;
	
	private Vector3 _mfStartTouchPosition;
	private Vector3 _mfCurrentTouchPosition;
	Ray ray;
	RaycastHit hit;
	private bool _mbAiTouch;
	private GameObject _mgHitAI;
	public enum _flickStates {IDLE,ACTIVE};
	
	public _flickStates _mCurrentState=_flickStates.IDLE;
	Vector3 _mAiHitScreenPosition;
	public ScoreManager _scoreManager;
	
	public AudioClip _onFlickBirdSound;
	public AudioClip _blackBirdSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame 
	void Update () {
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			if(_mCurrentState==_flickStates.IDLE)
			{
				if(Input.GetMouseButtonDown(0))
				{
					_mfStartTouchPosition=Input.mousePosition;
					_mCurrentState=_flickStates.ACTIVE;
				}
			}
			else if(_mCurrentState==_flickStates.ACTIVE)
			{
				_mfCurrentTouchPosition=Input.mousePosition;
				ray  = Camera.main.ScreenPointToRay (_mfCurrentTouchPosition);
				// A later AI under the pointer replaces the earlier one, so the last AI crossed
				// gets the flick.
				if(Physics.Raycast(ray.origin,ray.direction,out hit,Mathf.Infinity) && hit.collider.tag=="AI")
				{
					_mbAiTouch=true;
					_mgHitAI=hit.collider.gameObject;
					_mAiHitScreenPosition=Input.mousePosition;
				}
				
				if(_mbAiTouch==true && Vector3.Distance(_mfCurrentTouchPosition, _mfStartTouchPosition)>=_swipeDistance)
				{
					if(Physics.Raycast(ray.origin,ray.direction,out hit,Mathf.Infinity))
					{
						if(hit.collider.tag!="AI" && hit.collider.tag!="AIInnerBody")
						{
							AIManager _mAIManager=_mgHitAI.GetComponent<AIManager>();
							// counter is raised before the checks, so an ordinary flick reads 1
							// and scores, while one right after an egg hit reaches 2 and does not.
							_mAIManager.counter++;
							//Checks for egg
							if(_mAIManager.GetEggCollision()==false)
							{
								bool _misFliped=_mAIManager.AddForceOnFlick(hit.point);
								//Checks the max limit for egg collision
								if(!_misFliped && _mAIManager.counter<2)
								{
									//scoring condition
									
									if(_mgHitAI.transform.position.z>1.8f)
									{
										if(_mgHitAI.name=="Black1" || _mgHitAI.name=="Black2")
											AudioSource.PlayClipAtPoint(_blackBirdSound,Vector3.zero);
										else
											AudioSource.PlayClipAtPoint(_onFlickBirdSound,Vector3.zero);
										
										// Past z 34, AddScore gets (100,0) and DisplayScore false;
										// nearer AI still past z 1.8 get (100,50) and true.
										if(_mgHitAI.transform.position.z>34)
										{
											_scoreManager.AddScore(100,0);
											_scoreManager.DisplayScore(_mAiHitScreenPosition,false);
										}
										else
										{
											_scoreManager.AddScore(100,50);
											_scoreManager.DisplayScore(_mAiHitScreenPosition,true);
										}
									}
								}
							}
							ResetValues();
						}
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					ResetValues();
				}
			}
		}
	}
	
	private void ResetValues()
	{
		_mfCurrentTouchPosition=_mfStartTouchPosition=Vector3.zero;
		_mCurrentState=_flickStates.IDLE;
		_mbAiTouch=false;
	}
}
