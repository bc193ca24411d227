/*
 * Shows a countdown by chaining screens. Each screen waits _displayTime seconds and then, going by
 * its own clone name, loads the next one: 3 to 2 to 1 to Go. The Go screen finally loads the
 * pause-button screen and sets the shared game state to running.
 */
using UnityEngine;

public class CounterScreen : GUIItemsManager 
{
	
	
	public float _displayTime;
	
	/// <summary>
	/// Set the first time the delay passes, because Update keeps running after that and the next
	/// screen must be requested only once.
	/// </summary>
	bool _mDisable;

	float _mStartTime;
	
	// Use this for initialization

	void Start () 
	{
		Init ();
		
		//Start Time

		_mStartTime = Time.time;
	}


	// Update is called once per frame

	void Update () 
	{
		// Example: with _displayTime 1 and Start at Time.time 5.0, this first holds at 6.0.
		if(Time.time-_mStartTime >= _displayTime)
		{
			if(this.gameObject.name == "CounterScreen3(Clone)")
			{

					if(_mDisable == false)
					{
							_mDisable = true;

							_screenManager.LoadScreen("CounterScreen2");
    						Debug.Log("Load");
					}

				
			}
			else if(this.gameObject.name == "CounterScreen2(Clone)")
			{

					if(_mDisable == false)
					{
						_mDisable = true;

						_screenManager.LoadScreen("CounterScreen1");
					}
			}
			else if(this.gameObject.name == "CounterScreen1(Clone)")
			{

					if(_mDisable == false)
					{
						_mDisable = true;

						_screenManager.LoadScreen("CounterScreenGo");
					}
			}
			else if(this.gameObject.name == "CounterScreenGo(Clone)")
			{
					if(_mDisable == false)
					{
						_mDisable = true;

						_screenManager.LoadScreen("PauseButton");

						Debug.Log("Resume Game");
						StatusOfGame.instance._currentState = StatusOfGame._gameStates.RUNNING;
						StatusOfGame.instance.OnGameResume();


					}
			}
		}
		
	}
}
