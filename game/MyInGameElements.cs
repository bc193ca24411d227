using UnityEngine;

public class MyInGameElements : GUIItemsManager 
{
	// Use this for initialization
	public AudioClip buttonPressClip;
	private void Start () 
	{
	
			Init ();


	}


	public override void OnSelectedEvent(GUIItem item) 
	{
			if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
			//sets up function names for each button. Keep the same as the buttons' names
		
			if (item.name == "PauseButton")//Pause button in gameplaypage
			{
				// Loads the pause screen, then tells StatusOfGame to pause.
				_screenManager.LoadScreen("PauseScreen");

				StatusOfGame.instance.OnGamePause();

				AudioSource.PlayClipAtPoint (buttonPressClip, Vector3.zero);
			}
			
	}
}
