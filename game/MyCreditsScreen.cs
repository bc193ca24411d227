using UnityEngine;

public class MyCreditsScreen : GUIItemsManager 
{
	// Use this for initialization
	
	private void Start () 

	{
		Init ();
	


	}


	public override void OnSelectedEvent(GUIItem item) 

	{
		// Taps are ignored until the manager state is Settled.
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)

			return;
		
		//sets up function names for each button. Keep the same as the buttons' names
		
		 if( item.name == "Back")
		{
			_screenManager.LoadScreen("MyMainPage");
		}
	}
	
	
}
