/*
 * Launches pooled AI objects from random generation points at random remaining targets. Init
 * refills the target list and the idle pool, parks each AI off-screen and kinematic, and aims
 * every generation point. Update then releases one idle AI each time the random delay passes. A
 * released AI stays out of _aiList until its AIManager adds it back, and RemoveTarget drops
 * targets that have been hit.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIGenerationManager : MonoBehaviour {
	public float _minimumDelay;
	public float _maximumDelay;
	private float _delay;
	public float _angle=5;
	public float _throwSpeed;
	private float _mfLastThrowTime;
	public GameObject[] _ai;
	public List<GameObject> _aiList;
	private GameObject _mloadedAI;
	public Transform[] _generationPoints;
	public Transform _aiTarget;
	public GameObject[] _aiTargets;
	public ProjectileVelocity _projectileVelocity;
	public List<GameObject> _targetList;
	
	public float _straightTime=2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The count checks keep the random indices in ReleaseAI valid, and nothing launches in the
		// game's first second.
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING 
		&&Time.time-_mfLastThrowTime>=_delay
			&& StatusOfGame.instance._runningTime>1
			&& _targetList.Count>0
			&& _aiList.Count>0)
		{
			ReleaseAI();
		}
	}
	
	public void ReleaseAI()
	{
		_mfLastThrowTime=Time.time;
		
		int generationIndex=Random.Range(0,_generationPoints.Length);
		int aiIndex=Random.Range(0,_aiList.Count);
		
		_mloadedAI=_aiList[aiIndex];
		//Movement by catapult
		_mloadedAI.transform.position=_generationPoints[generationIndex].position;
		_mloadedAI.transform.rotation=Quaternion.identity;
		_mloadedAI.rigidbody.isKinematic=false;
		_mloadedAI.rigidbody.angularVelocity=Vector3.zero;
		AIManager _mAiManager=_mloadedAI.GetComponent<AIManager>();
		//Play bird sound
		_mAiManager.PlayBirdSound();
		_mAiManager._myGenerationManager=this;
		// Leaving _aiList marks the AI as in flight; AIManager and OnPauseStopAI use this
		// membership.
		_aiList.Remove(_mloadedAI);
		//Select Taret
		int _mtargetIndex=Random.Range(0,_targetList.Count);
		
		if(_mAiManager._typeOfAI==AIManager._aiType.NORMAL)
		{
			// InitialVelocity also turns the generation point toward the target and tilts it up by
			// _angle, so the forward used next is the launch direction.
			_throwSpeed=ProjectileVelocity.InitialVelocity(_targetList[_mtargetIndex].transform.position,_generationPoints[generationIndex],_angle);
			_mloadedAI.rigidbody.velocity=(_generationPoints[generationIndex].forward*_throwSpeed);
		}
		else
		{
			float _distance=Vector3.Distance(_targetList[_mtargetIndex].transform.position,_generationPoints[generationIndex].position);
			// Other types fly straight with gravity off, timed to arrive in _straightTime seconds:
			// a target 40 units away with _straightTime 2 gives speed 20.
			_throwSpeed=_distance/_straightTime;
			_mloadedAI.rigidbody.useGravity=false;
			_mloadedAI.rigidbody.velocity=(_targetList[_mtargetIndex].transform.position-_generationPoints[generationIndex].position).normalized*_throwSpeed;
		}
		_delay=Random.Range(_minimumDelay,_maximumDelay);
	}
	public void GenerateAI(GameObject myAI)
	{
	}
	
	public void Init()
	{
		_targetList.Clear();
		foreach(GameObject g in _aiTargets)
		{
			g.SetActive(true);
			g.collider.enabled=true;
			_targetList.Add(g);
		}
		
		_aiList.Clear();
		foreach(GameObject g in _ai)
		{
			g.SetActive(true);
			g.rigidbody.isKinematic=true;
			g.transform.position=new Vector3(0,0,-100);
			_aiList.Add(g);
		}
		
		foreach(Transform t in _generationPoints)
		{
			t.LookAt(_aiTarget);
			// Each point faces _aiTarget and is then pitched up by _angle, keeping its yaw.
			t.transform.eulerAngles=new Vector3(-_angle,t.eulerAngles.y,t.eulerAngles.z);
		}
	}
	
	public void RemoveTarget(GameObject _mtargetToRemove)
	{ 
		_mtargetToRemove.collider.enabled=false;
		_targetList.Remove(_mtargetToRemove);
	}
	//Stop the ai movement, while game paused
	public void OnPauseStopAI()
	{
		foreach(GameObject g in _ai)
		{
			if(!_aiList.Contains(g))
			{
				g.rigidbody.isKinematic=true;
			}
		}
	}
}
