using UnityEngine;

public class TutorialPage1 : GUIItemsManager 
{
	// Use this for initialization
	
	private void Start () 

	{
		Init ();
		
		

	}



	
	public override void OnSelectedEvent(GUIItem item) 
	
	{
		// Taps are ignored until the manager is Settled.
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			
			return;
		
		//sets up function names for each button. Keep the same as the buttons' names
		
		if( item.name == "NextPage")
		{

				// NextPage moves on to the second tutorial page.
				_screenManager.LoadScreen("TutorialPage2");
			
		}
	}
	
	
}
