using UnityEngine;

/// <summary>
/// Swipe-to-collect for a power-up: a press starts a flick, touching this object arms it, and
/// leaving it after travelling far enough collects it.
/// </summary>
public class PowerUpCollectControls : MonoBehaviour {

	
	public float _swipeDistance;

	private Vector3 _mfStartTouchPosition,_mfCurrentTouchPosition;
	private Ray ray;//Using Ray and RayCastHit instead of just a RayCastHit since rayCastHit doesnt have the origin and direction values!
	private RaycastHit hit;
	private bool _mbPowerUpTouch;

	private GameObject _mgHitPowerUp;//Store the hit PowerUp

	public enum _flickStates{

		IDLE,
		ACTIVE

	};

	public _flickStates _mCurrentState;//Used to Enable and Disable The check for swipe

	private Vector3 _mHitScreenPosition;
	private string _nameToCheck;

	void Start () 
	{
		_nameToCheck = gameObject.name;
	}

	// Update is called once per frame
	void Update () 
	{
		// Only a fresh press starts a flick, so holding the button down from an earlier gesture
		// never begins one.
		if (_mCurrentState == _flickStates.IDLE && Input.GetMouseButtonDown (0)) 
		{//If IDLE and start to Flick get the touch position on screen

			_mfStartTouchPosition = Input.mousePosition;

			_mCurrentState = _flickStates.ACTIVE;

		}//End of IDLE

		else if (_mCurrentState == _flickStates.ACTIVE) 
		{//If ACTIVE (Player Has started the flick) then

			_mfCurrentTouchPosition = Input.mousePosition;

			ray=Camera.main.ScreenPointToRay (_mfCurrentTouchPosition);

			if(Physics.Raycast(ray.origin,ray.direction,out hit,Mathf.Infinity))
			{//Detect collision

				// Matches by name, so any collider whose object shares this name also counts as a
				// touch.
				if(hit.collider.name==_nameToCheck)
				{//We have hit!

					_mbPowerUpTouch=true;
					_mgHitPowerUp=hit.collider.gameObject;
					_mHitScreenPosition=Input.mousePosition;
				}
			}

			// Both conditions are needed: the pointer must have touched the power-up and moved at
			// least _swipeDistance screen pixels from where the press began.
			if(_mbPowerUpTouch && Vector3.Distance(_mfCurrentTouchPosition,_mfStartTouchPosition)>=_swipeDistance)
			{

				if(Physics.Raycast(ray.origin,ray.direction,out hit,Mathf.Infinity))
				{//Detect collision
					
					// Collection needs the ray to hit something else; with nothing behind the
					// power-up the raycast fails and the flick stays active until release.
					if(hit.collider.name!=_nameToCheck)
					{//We have passed through the PowerUp

						// Caps the frame delta Unity may report; this is a global setting and
						// stays in force after collection.
						Time.maximumDeltaTime=0.01f;//Otherwise a slight bug appears when resuming from PowerUp

						gameObject.SetActive(false);

						Debug.Log("PowerUp Collected");

						ResetValues();
					}
				}//End of Raycast

			}//End of Distance
			if(Input.GetMouseButtonUp(0))
			{//If the touch ends

				ResetValues();

			}//End of Input if Touch Aborts

		}//End of Else

	}//End of Update

	
	/// <summary>
	/// Returns to IDLE and disarms the touch; the hit object and hit position are left as they
	/// were.
	/// </summary>
	private void ResetValues()
	{
		_mfCurrentTouchPosition=_mfStartTouchPosition=Vector3.zero;
		_mCurrentState=_flickStates.IDLE;
		_mbPowerUpTouch=false;
	}
}
