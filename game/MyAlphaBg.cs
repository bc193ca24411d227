using UnityEngine;

public class MyAlphaBg : GUIItemsManager 
{
	// Use this for initialization
	
	private void Start () 
	{
		Init ();
	
	}
	/// <summary>
	/// MenuItem2 opens the pause screen and MenuItem1 the home screen.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item) 
	{
		// Taps are ignored until the manager is Settled.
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
	}
}
