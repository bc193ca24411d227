/*
 * Runs the home screen. Awake swaps in _iphone5BG on 1136-pixel-wide screens. Start restores the
 * sound and help toggles from stored preferences, renaming them On/Off and HelpOn/HelpOff, and
 * finds the music source. OnSelectedEvent maps button names to actions; PlayButton either shows
 * the tutorial or starts the game with the start clip.
 */
using UnityEngine;

public class MyHomeScreenManager : GUIItemsManager 
{

	private  AudioSource   gamemusic;

	//SoundsSwitch

	public AudioClip buttonPressClip;

	public AudioClip onGameStartClip;

	public GUITexture _mainMenuBG;

	public Texture _iphone5BG;

	// Use this for initialization
	private void Start () 
	{
		Init ();
		

		//SoundsSwitch
	
		
		GameObject _SoundsObj = GameObject.Find("/"+this.gameObject.name+"/SoundsButton");

		GUIToggleButton _SButton = _SoundsObj.GetComponent<GUIToggleButton>();



		//Help

		GameObject _HelpObj = GameObject.Find("/"+this.gameObject.name+"/Help");
		
		GUIToggleButton _Help = _HelpObj.GetComponent<GUIToggleButton>();


		// Kept so that PlayButton can swap in the start clip and play it; the source must exist
		// under SoundManager when Start runs.
		gamemusic = GameObject.Find("/SoundManager/BackGroungSound2").audio;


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
				
				_HelpObj.guiTexture.texture = _Help._TextureForState[1];;


		}
	
	}

	void Awake()
	{

			// This is an exact match, so any width other than 1136 keeps the default texture.
			// Awake runs before Start.
			if(Screen.width== 1136)
			{
				
					_mainMenuBG.texture = _iphone5BG;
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
		else if (item.name=="PlayButton")
		{
				// Help 0, which is also the value of a missing key, sends a new player to the
				// tutorial. Otherwise InitializeGame runs before the pause-button screen loads and
				// the start music plays.
				if(PlayerPrefs.GetInt("StdBirdsHelp")==0)
				{
						_screenManager.LoadScreen("TutorialPage1");
				}
				else
				{


						StatusOfGame.instance.InitializeGame();
					
						_screenManager.LoadScreen("PauseButton");

						gamemusic.clip=onGameStartClip;

						gamemusic.Play();	
				}
			
			// The click sound plays on both branches.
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
		else if(item.name == "RemoveAdds" )
		{
				// RemoveAdds acts only on Android; on other platforms the click does nothing here.
				if(Application.platform == RuntimePlatform.Android)
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",null);
		}
	
	}
}
