/*
 * Runs one pooled AI from launch until it rejoins _myGenerationManager._aiList. In a running game
 * it animates and points its up axis along its velocity. Leaving the play area, landing on the
 * ground or hitting an egg resets it and returns it to the pool at its start position. An egg hit
 * also cracks and removes that egg and ends the game once no targets remain. Flick controllers
 * drive it through AddForceOnFlick, counter and GetEggCollision.
 */
using UnityEngine;

public class AIManager : MonoBehaviour {
	
	public AIGenerationManager _myGenerationManager;
	public ScoreManager _scoreManager;
	public Transform[] _bodyParts;
	private Transform myTransform;
	public Vector3 _myStartPosition;
	public GameObject[] _CrackedEgg;
	public GameObject _diedAI;
	public Animation _myAnimation;
	
	Vector3 _mOnPauseVelocity;
	public bool _isFlicked;
	
	/// <summary>
	/// Set by an egg hit and cleared once the AI is between z 10 and 255; while set, flicks and
	/// further egg hits are refused.
	/// </summary>
	bool isCollided;
	/// <summary>
	/// Zeroed every frame once a second has passed since the last egg hit, so increments only build
	/// up inside that window; at 2, egg hits and flick scoring stop.
	/// </summary>
	public int counter; 
	
	public enum _aiType
	{
		NORMAL,
		FAST
	}
	
	public _aiType _typeOfAI;
	private float _collisionTime;
	private Collider _mMyCollider;
	
	// Use this for initialization
	void Start () {
		myTransform=transform;
		_myStartPosition=transform.position;
		_mMyCollider=collider;
	} 
	
	public void Init()
	{
		myTransform.rotation=Quaternion.identity;
		rigidbody.isKinematic=true;
	}
	
	private GameObject _mgo;
	private Vector3 _mgoVelocity;
	
	// Update is called once per frame 
	void Update () {
		
		if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.PAUSED)
		{
		}
		else if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.RUNNING)
		{
			_myAnimation.Play();
			// A flick sets a spin, and a spinning AI is left to tumble instead of facing its path.
			if(rigidbody.angularVelocity==Vector3.zero)
				myTransform.up = rigidbody.velocity.normalized; 
		}
		
		 if((myTransform.position.z>10) && (myTransform.position.z<255))
		{
			isCollided=false;
		}
		if(Time.time-_collisionTime>=1)
		{
			counter=0;
		}
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			// Below y -74.5 or behind z -10 counts as lost; the pool check stops AddInList from
			// running twice.
			if(myTransform.position.y<=-74.5f || myTransform.position.z<-10)
			{
				if(_myGenerationManager._aiList.Contains(gameObject)==false)
				{
					AddInList();
				}
			}
		}
	}
	
	private void AddInList()
	{
		_isFlicked=false;
		_myGenerationManager._aiList.Add(gameObject);
		ResetValues();
		gameObject.transform.position=_myStartPosition;
	}
	
	private void ResetValues()
	{
		collider.isTrigger=false; 
		if(_typeOfAI==_aiType.NORMAL)
		{
		}
		else
		{
			rigidbody.useGravity=false;
		}
		rigidbody.isKinematic=true;
		_myAnimation.Stop();
		_isFlicked=false;
		_mOnPauseVelocity=Vector3.zero;
		myTransform.rotation=Quaternion.identity;
	}
	
	void OnCollisionEnter(Collision other){ 
		// An egg counts only at least 0.5 s after the last egg hit, and only while counter, also
		// raised by flicks, stays below 2.
		if(!isCollided && other.collider.tag=="Egg" && Time.time-_collisionTime>=0.5f)
		{
			counter++;
			if(counter<2)
			{ 
				_collisionTime=Time.time;
				isCollided=true; 
				collider.isTrigger=false;
				other.collider.enabled=false;
				rigidbody.useGravity=true;
				other.collider.gameObject.SetActive(false);
				AddInList();
				LoadCrackedEgg(other.collider.gameObject);
				_myGenerationManager.RemoveTarget(other.collider.gameObject);
				if(_myGenerationManager._targetList.Count==0)
				{
					StatusOfGame.instance.OnGameOver();
				}
				_mgo=(GameObject)Instantiate(_diedAI,other.collider.transform.position,Quaternion.identity);
				_mgoVelocity=rigidbody.velocity;
				_mgo.rigidbody.velocity=new Vector3(1,0,1)*100;
			}
		}
		else
		{
			// A flicked AI striking another AI halves its own speed, and the other's if that is a
			// moving AI body, then sets a 2x multiplier at its screen position, once per flick.
			if(other.collider.tag=="AI" || other.collider.tag=="AIInnerBody")
			{
				if(_isFlicked)
				{
					Debug.Log("2X Score Multiplier");
					rigidbody.velocity=rigidbody.velocity.normalized*(rigidbody.velocity.magnitude/2);
					if(other.collider.tag=="AI")
					{
						Rigidbody _mtempRigidBody=other.collider.transform.rigidbody;
						if(_mtempRigidBody.isKinematic==false)
						{
							_mtempRigidBody.velocity=_mtempRigidBody.velocity.normalized*(_mtempRigidBody.velocity.magnitude/2);
						}
					}
					Vector3 _mAiScreenPosition=Camera.main.WorldToScreenPoint(myTransform.position);
					_scoreManager.SetMultiplier(2,_mAiScreenPosition);
					_isFlicked=false;
				}
			}
			// Ground contact returns the AI to the pool as AddInList does, but also leaves a death
			// effect where it landed.
			if(other.collider.tag=="Ground")
			{
				if(!_myGenerationManager._aiList.Contains(gameObject))
				{
					_isFlicked=false;
					_myGenerationManager._aiList.Add(gameObject);
					ResetValues();
					Instantiate(_diedAI,myTransform.position,Quaternion.identity);
					gameObject.transform.position=_myStartPosition;
				}
				
			}
		}
	}
	// adds force on AI
	public bool AddForceOnFlick(Vector3 hitPoint)
	{
		_myAnimation.Play();
		// Only an AI in flight and not mid egg hit is turned toward hitPoint at twice its speed
		// (15 becomes 30) with a spin; the return is isCollided, so true means the flick was
		// refused.
		if(!isCollided)
		{
			if(_myGenerationManager._aiList.Contains(gameObject)==false)
			{
				rigidbody.isKinematic=false;
				rigidbody.velocity=(hitPoint-myTransform.position).normalized*rigidbody.velocity.magnitude*2;
				rigidbody.angularVelocity=myTransform.right*10;
				rigidbody.useGravity=true;
				_isFlicked=true;
			}
		}
		return isCollided; 
	}
	
	
	public void ReleaseBodyParts()
	{
		
	}
	
	//Stop the ai movement, while game paused
	public void OnPauseStopAI()
	{ 
		_myAnimation.Stop();
		myTransform.rotation=myTransform.rotation;
		
		// The velocity is saved so OnResumeMoveAI can give it back once the body is dynamic again.
		_mOnPauseVelocity=rigidbody.velocity;
		rigidbody.isKinematic=true;
	}
	
	// Moves AI on resume
	public void OnResumeMoveAI()
	{
		rigidbody.isKinematic=false;
		rigidbody.velocity=_mOnPauseVelocity;
		_mOnPauseVelocity=Vector3.zero;
		_myAnimation.Play();
	}
	
	// Reset the AI's Values
	public void OnGameRestart()
	{
		_mOnPauseVelocity=Vector3.zero;
		myTransform.rotation=Quaternion.identity;
		ResetValues();
	}
	
	public void PlayBirdSound()
	{
		audio.Play();
	}
	
	// Load cracked Egg
	public void LoadCrackedEgg(GameObject _mNormalEgg)
	{
		// Egg names select _CrackedEgg slots 0 to 4 in the order red, blue, white, green, pink;
		// any other name spawns nothing.
		if(_mNormalEgg.name=="EggRed")
		{
			Instantiate(_CrackedEgg[0],_mNormalEgg.transform.position,_CrackedEgg[0].transform.rotation);		   
		}
		else if(_mNormalEgg.name=="EggBlue")
		{
			Instantiate(_CrackedEgg[1],_mNormalEgg.transform.position,_CrackedEgg[1].transform.rotation);	
		}
		else if(_mNormalEgg.name=="EggWhite")
		{
			Instantiate(_CrackedEgg[2],_mNormalEgg.transform.position,_CrackedEgg[2].transform.rotation);	
		}
		else if(_mNormalEgg.name=="EggGreen")
		{
			Instantiate(_CrackedEgg[3],_mNormalEgg.transform.position,_CrackedEgg[3].transform.rotation);	
		}
		else if(_mNormalEgg.name=="EggPink")
		{
			Instantiate(_CrackedEgg[4],_mNormalEgg.transform.position,_CrackedEgg[4].transform.rotation);	
		}
	}
	
	public bool GetEggCollision()
	{
		return isCollided;
	}
	
	public float GetLastCollisionTime()
	{
		return _collisionTime;
	}
}
