using UnityEngine;


/// <summary>
/// Holds the game state and routes play, pause, resume, restart, game over and the back key to the
/// other managers.
/// </summary>
public class StatusOfGame : MonoBehaviour {

	public float _runningTime;
	public enum _gameStates
	{
		NOT_STARTED,
		RUNNING,
		PAUSED,
		RESTART,
		GAMEOVER

	}//End of states

	public _gameStates _currentState;

	public static StatusOfGame instance;

	public AIGenerationManager _aiGenerationManager;
	public AIGenerationFrequency _aiLevelManager;
	public AIManager[] _aiManager;
	public ScreenManager _screenManager;
	public ScoreManager _scoreManager;
	public SuperFlickManager _superFlickManager;


	// Use this for initialization
	void Start () 
	{

	}//End of Start

	//single instance strategy!
	void Awake () 
	{
		// The last instance to wake replaces the static reference; others use it without a null
		// check.
		instance=this;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_currentState==_gameStates.RUNNING)
		{//Calculate the Running Time
			// Time only accumulates while RUNNING, so pauses do not count toward the 30 second
			// power-up threshold.
			_runningTime+=Time.deltaTime;
		}

		HandleBackButton();
	}
	
	#region PLAY BUTTON CLICK

	public void InitializeGame()
	{

		_aiGenerationManager.Init ();
		_currentState=_gameStates.RUNNING;

		_superFlickManager.EnableIcons();
		
	}//End of Call Back for AI Initialization

	#endregion

	#region PAUSE BUTTON CLICK

	public void OnGamePause()
	{//On Pausing Stop AI and Set STate
		
		_currentState=_gameStates.PAUSED;

		foreach(AIManager _aiItem in _aiManager)
		{
			_aiItem.OnPauseStopAI();
		}

		_superFlickManager.DisableIcons();
	}

	#endregion

	#region RESUME BUTTON CLICK

	public void OnGameResume()
	{//On Resuming again move ai and set state

		_currentState=_gameStates.RUNNING;
		
		foreach(AIManager _aiItem in _aiManager)
		{
			_aiItem.OnResumeMoveAI();
		}

		_superFlickManager.EnableIcons();
	}


	#endregion

	#region RESTART BUTTON CLICK

	public void OnGameRestart()
	{//On Game Restart
		
		// Restart does not set _currentState itself.
		_runningTime=0;//Reset the Running Time
		
		_aiGenerationManager.Init ();

		foreach(AIManager _aiItem in _aiManager)
		{
			_aiItem.OnGameRestart();
		}

		//**************************RESET DIFFICULTY
		_aiLevelManager._currentDifficulty=0;
		_aiLevelManager._mfLastUpdateTime=0;
		_aiLevelManager.Init();
		
		//*****************RESET SCORE
		_scoreManager.Init();

		//Clear all cracked eggs left in the scene
		foreach (GameObject gb in GameObject.FindGameObjectsWithTag ("CrackEgg")) {
			Destroy(gb);
		}

		//Reset SUPER FLICK
		_superFlickManager.EnableIcons();
		//Enable Score Text
		_scoreManager.EnableScoreElements();
		
	}//End of Call Back for AI Restart

	#endregion
	

	public void OnGameOver()
	{
		// Guards against repeated game-over calls so the score is sent and saved only once.
		if(instance._currentState != _gameStates.GAMEOVER)
		{//Call Back on Game Over Call (Both time and hit basis)

			//Send Score
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,_scoreManager._currentScore.ToString(),null);
			Debug.Log("Score is:" + _scoreManager._currentScore.ToString());



			// The best score is written only when strictly higher than the stored one.
			if(_scoreManager._currentScore > PlayerPrefs.GetInt("DB_BestScore")){
				PlayerPrefs.SetInt("DB_BestScore",_scoreManager._currentScore);
			}
			
			_currentState=_gameStates.GAMEOVER;
			// Turns the super flick off even when it was not active, which also restores normal
			// flick and the default trail.
			_superFlickManager.DisablePowerUp();
			_superFlickManager.DisableIcons();
			
			//STATUS OF GAME OVER SCREEN
			_screenManager.LoadScreen("GameOverScreen2");

			//Disable Score Objects
			_scoreManager.DisableScoreElements();
		}
	}//End of OnGameOver

	//call back on the pausing of the app
	private void OnApplicationPause()
	{

		// Only pauses a running game, so pause events in other states change nothing.
		if(_currentState==_gameStates.RUNNING)
		{
			OnGamePause();
			_screenManager.LoadScreen("PauseScreen");
		}

	}//End of Call Back On Pause

	//Handles Back button on the Device
	public void HandleBackButton()
	{

		if(Input.GetKeyUp(KeyCode.Escape))
		{//If the back key has been pressed

			// Escape in any state other than RUNNING, including PAUSED, quits the app.
			if(_currentState==_gameStates.RUNNING)
			{//If playing then pause

				OnGamePause();
				_screenManager.LoadScreen("PauseScreen");
			}
			else
			{//else quit

				Application.Quit ();
			}

		}//End of input

	}//End of Back button
	//-----------------------------------GUI Methods
	private void PuaseGame()
	{
		if(_currentState==_gameStates.RUNNING)
		{
			OnGamePause();
			_screenManager.LoadScreen("PauseScreen");
		}
	}
	
}//End of Class
