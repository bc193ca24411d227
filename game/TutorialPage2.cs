using UnityEngine;

public class TutorialPage2 : GUIItemsManager 
{
	
	
	// Use this for initialization
	
	public AudioClip _gamePlayMusic;

	private AudioSource gamemusic;

	private void Start () 

	{
		Init ();

		//SoundsSwitch

		gamemusic = GameObject.Find("/SoundManager/BackGroungSound2").audio;

	}




	public override void OnSelectedEvent(GUIItem item) 

	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			
			return;
		
		//sets up function names for each button. Keep the same as the buttons' names
		
		if( item.name == "StartGame")
		{
			
			// StartGame branches on the state that led here. NOT_STARTED starts a new game with
			// music. GAMEOVER and RESTART restart the game. PAUSED resumes through the countdown.
			// Every branch sets help to 1, so later starts skip the tutorial.
			if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.NOT_STARTED)

			{
					StatusOfGame.instance.InitializeGame();
					
					_screenManager.LoadScreen("PauseButton");

					PlayerPrefs.SetInt("StdBirdsHelp",1);

					gamemusic.clip = _gamePlayMusic;

					gamemusic.Play();	

					if(Application.platform == RuntimePlatform.Android)
					{
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
					else
					{
							GamePlugin.ShowAdds(false);
					}
			}
			else if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.GAMEOVER)
			{
					_screenManager.LoadScreen("PauseButton");

					// The state is set to RUNNING before OnGameRestart is called.
					StatusOfGame.instance._currentState = StatusOfGame._gameStates.RUNNING;
					StatusOfGame.instance.OnGameRestart();

					PlayerPrefs.SetInt("StdBirdsHelp",1);
				

					if(Application.platform == RuntimePlatform.Android)
					{
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
					else
					{
							GamePlugin.ShowAdds(false);
					}
			}
			else if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.PAUSED)
			{
					// The countdown's Go step sets RUNNING and resumes play.
					_screenManager.LoadScreen("CounterScreen3");
				
					if(Application.platform == RuntimePlatform.Android)
					{
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
					else
					{
							GamePlugin.ShowAdds(false);
					}

					PlayerPrefs.SetInt("StdBirdsHelp",1);
			}
			else if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.RESTART )
			{
					_screenManager.LoadScreen("PauseButton");
					
					StatusOfGame.instance._currentState = StatusOfGame._gameStates.RUNNING;
					StatusOfGame.instance.OnGameRestart();

					if(Application.platform == RuntimePlatform.Android)
					{
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
					else
					{
							GamePlugin.ShowAdds(false);
					}

					PlayerPrefs.SetInt("StdBirdsHelp",1);
			}
				
		}
	}
	
	
}
