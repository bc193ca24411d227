/*
 * Runs the pause screen. Start sets up the sound and help toggles from stored preferences, sets
 * the global volume, shows the power-up count when its label exists and, on Android, requests
 * banner and full-screen ads. OnSelectedEvent acts on button names. Resume goes through the
 * countdown screens and Restart restarts the game; both go to the tutorial first while help is 0.
 */
using UnityEngine;

public class MyPauseScreen : GUIItemsManager 
{
	
	//SoundsSwitch
	
	public AudioClip buttonPressClip;
	
	// Use this for initialization
	private void Start () 
	{
		
		Init ();
		
		
		//SoundsSwitch
		
		
		GameObject _SoundsObj = GameObject.Find("/"+this.gameObject.name+"/SoundsButton");
		
		// Index 0 of _TextureForState is the on look and index 1 the off look, and Start picks one
		// so that the button matches the stored setting.
		GUIToggleButton _SButton = _SoundsObj.GetComponent<GUIToggleButton>();
		

		
		
		//Help
		
		GameObject _HelpObj = GameObject.Find("/"+this.gameObject.name+"/Help");
		
		GUIToggleButton _Help = _HelpObj.GetComponent<GUIToggleButton>();
		
		// A missing key reads as 0, so sound starts on. The renaming is what OnSelectedEvent's
		// "On" and "Off" cases match.
		if(PlayerPrefs.GetInt("StdBirdsSounds")==0)
		{
			_SoundsObj.name="On";
			
			_SoundsObj.guiTexture.texture = _SButton._TextureForState[0];
			
			AudioListener.volume=1;
		}
		else if(PlayerPrefs.GetInt("StdBirdsSounds")==1)
		{
			_SoundsObj.name="Off";
			
			_SoundsObj.guiTexture.texture = _SButton._TextureForState[1];
			
			AudioListener.volume=0;
		}
		
		
		
		if(PlayerPrefs.GetInt("StdBirdsHelp")==0)
		{
			_HelpObj.name="HelpOn";
			
			_HelpObj.guiTexture.texture = _Help._TextureForState[0];
			
			
		}
		else if(PlayerPrefs.GetInt("StdBirdsHelp")==1)
		{
			_HelpObj.name="HelpOff";
			
			_HelpObj.guiTexture.texture = _Help._TextureForState[1];
			
		}


		GameObject _textTakenObj = GameObject.Find("/"+this.gameObject.name+"/TextTelknsLeft");
		
		if(_textTakenObj != null)
		{
			
			_textTakenObj.guiText.text = (PlayerPrefs.GetInt("SuperFlick")).ToString();
		}


		if(Application.platform == RuntimePlatform.Android)
		{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty, null);
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty, null);
		}
		
		
	}
	
	public override void OnSelectedEvent(GUIItem item) 
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
		//sets up function names for each button. Keep the same as the buttons' names
		
		if (item.name == "MenuItem2") 
		{
			_screenManager.LoadScreen ("PauseScreen");
		}
		else if(item.name == "MenuItem1" )
		{
			_screenManager.LoadScreen("MyMainPage");
		}
		else if (item.name=="ResumeButton")
		{
			// With help at 1, Resume hides ads (on Android through the external request, elsewhere
			// through GamePlugin) and loads CounterScreen3. That screen counts down 3, 2, 1, Go
			// before setting the game running.
			if(PlayerPrefs.GetInt("StdBirdsHelp") == 1)
			{

					if(Application.platform == RuntimePlatform.Android)
					{
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
					else
					{
							GamePlugin.ShowAdds(false);
					}
					


					_screenManager.LoadScreen("CounterScreen3");

					AudioSource.PlayClipAtPoint (buttonPressClip, Vector3.zero);

			}
			else
			{
					// The game state is left unchanged here, and TutorialPage2 reads it to choose
					// between resuming and restarting.
					_screenManager.LoadScreen("TutorialPage1");

					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
			}
		}
		else if(item.name == "RestartButton" )
		{
			if(PlayerPrefs.GetInt("StdBirdsHelp") == 1)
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
			
			
			}
			else
			{
					// Setting RESTART before the tutorial makes TutorialPage2's StartGame restart
					// the game rather than resume it.
					StatusOfGame.instance._currentState = StatusOfGame._gameStates.RESTART;
					_screenManager.LoadScreen("TutorialPage1");

					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
			}
			// The click sound plays for both Restart branches, whereas Resume plays it only in the
			// help-1 branch.
			AudioSource.PlayClipAtPoint (buttonPressClip, Vector3.zero);
			
		} 
		
		else if ( item.name == "Off")
		{
			//SoundsSwitch
			
			PlayerPrefs.SetInt("StdBirdsSounds",1);
			AudioListener.volume=0;
			
		}
		else if (item.name =="On")
		{
			//SoundsSwitch
			
			PlayerPrefs.SetInt("StdBirdsSounds",0);
			AudioListener.volume=1;
		}
		else if (item.name =="StatsButton")
		{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty, null);
		}
		else if (item.name =="HelpOff")
		{
			//HelpScreen

			PlayerPrefs.SetInt("StdBirdsHelp",1);
		}
		else if (item.name =="HelpOn")
		{
			//HelpScreen

			PlayerPrefs.SetInt("StdBirdsHelp",0);
		}
		else if(item.name == "RemoveAdds" )
		{
				// Outside Android, RemoveAdds does nothing.
				if(Application.platform == RuntimePlatform.Android)
				{
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",null);
				}
		}
		else if(item.name == "PowerUpPurchase")
		{
				if(Application.platform == RuntimePlatform.Android)
				{
						ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2",null);
				}
				else
				{
						// Outside Android the purchase calls the SuperFlick manager directly, so
						// that object must exist at /PowerUpsManager/SuperFlick.
						GameObject _superFlickObj = GameObject.Find("/PowerUpsManager/SuperFlick");
						
						SuperFlickManager _superFlickManager = _superFlickObj.GetComponent<SuperFlickManager>();
						
						_superFlickManager.CallBackAttemptsToUse();
				}
		}
		
		
	}
}
