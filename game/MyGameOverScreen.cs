/*
 * Sets up the game-over screen and handles its buttons. Start renames and retextures the sound and
 * help toggles from stored preferences, sets the global volume, shows the stored power-up count
 * and, on Android, requests ads. OnSelectedEvent then acts on button names, and the toggle cases
 * depend on the names "On"/"Off" and "HelpOn"/"HelpOff" that Start gave them.
 */
using UnityEngine;

public class MyGameOverScreen : GUIItemsManager 
{

	public  AudioSource   gamemusic;
	
	//SoundsSwitch
	
	public AudioClip buttonPressClip;
	
	public AudioClip onGameStartClip;
	
	public AudioClip onGameOverSound;

	float loadTime;						//to keep
	
	public float delay;					//to keep
	
	bool changed;

	bool _gameOverPlayed;

	// Use this for initialization
	
	private void Start () 
	{
	
		Init ();
	

		//SoundsSwitch
		
		
		GameObject _SoundsObj = GameObject.Find("/"+this.gameObject.name+"/SoundsButton");
		
		// The toggle's _TextureForState gives the look for each state: index 0 for on and index 1
		// for off.
		GUIToggleButton _SButton = _SoundsObj.GetComponent<GUIToggleButton>();
		
		
		
		//Help
		
		GameObject _HelpObj = GameObject.Find("/"+this.gameObject.name+"/Help");
		
		GUIToggleButton _Help = _HelpObj.GetComponent<GUIToggleButton>();


		// Unlike the sound and help children, which Start needs, this label may be absent and is
		// then skipped.
		GameObject _textTakenObj = GameObject.Find("/"+this.gameObject.name+"/TextTelknsLeft");
		
		if(_textTakenObj != null)
		{
				
				_textTakenObj.guiText.text = (PlayerPrefs.GetInt("SuperFlick")).ToString();
		}

		
		loadTime=Time.time;										//to keep
		
		
		
		// A StdBirdsSounds of 0 means sound on and 1 means off, and a missing key reads as 0, so a
		// first run starts with sound on. Any other stored value leaves the name, texture and
		// volume unchanged.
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



		// StdBirdsHelp follows the same scheme, and PlayAgain reads it too: only 1 skips the
		// tutorial.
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
		
		if(Application.platform == RuntimePlatform.Android)
		{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty, null);
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty, null);
		}

	}

	void Awake()
	{


	}
	
	public override void OnSelectedEvent(GUIItem item) 

	{
		// Clicks are ignored until the manager state is Settled.
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)

			return;

		//sets up function names for each button. Keep the same as the buttons' names

		if (item.name == "PlayAgain"  ) 
		{
			// With help at 1 the game restarts at once behind the pause-button screen; otherwise,
			// including the default 0, the first tutorial page is shown.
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
							ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
					}
			}
			else
			{

					_screenManager.LoadScreen("TutorialPage1");

					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);

			}

			AudioSource.PlayClipAtPoint (buttonPressClip, Vector3.zero);
				
		} 

		else if ( item.name == "Off")
		{
			//SoundsSwitch
			
			PlayerPrefs.SetInt("StdBirdsSounds",1);
			// AudioListener.volume is global, so this mutes every sound until the On case sets it
			// back to 1.
			AudioListener.volume=0;

		}
		else if (item.name =="On")
		{
		//SoundsSwitch
			
			PlayerPrefs.SetInt("StdBirdsSounds",0);
			AudioListener.volume=1;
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
		else if(item.name == "StatsButton")
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty, null);
		} 
		else if(item.name == "RemoveAdds")
		{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",null);
		}
		else if(item.name == "PowerUpPurchase")
		{
				if(Application.platform == RuntimePlatform.Android)
				{
						ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2",null);
				}
				else
				{
						// Outside Android the purchase goes straight to the SuperFlick manager
						// found by absolute path, which must exist. On Android it goes through the
						// external in-app request with id "2".
						GameObject _superFlickObj = GameObject.Find("/PowerUpsManager/SuperFlick");

						SuperFlickManager _superFlickManager = _superFlickObj.GetComponent<SuperFlickManager>();
					
						_superFlickManager.CallBackAttemptsToUse();
				}
		}
		

	}
}
