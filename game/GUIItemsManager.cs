using UnityEngine;

/// <summary>
/// Base of every screen. A screen enters until its entry animations reach their ends, then is
/// Settled and takes taps through OnSelectedEvent; on leaving, it exits until its exit animations
/// reach theirs, then it is destroyed.
/// </summary>
public class GUIItemsManager : MonoBehaviour 
{
	public ScreenManager _screenManager;
	public eGUI_ITEMS_MANAGER_STATE meState;

	//Each screen's Start calls this
	public void Init()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Enter;
		CheckAnimations();
	}

	//A tapped button of this screen is handed here; each screen overrides it
	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	//Moves on from Enter or Exiting once every animation that plays in that state has ended
	public void CheckAnimations()
	{
		foreach(MenuItemAnim anim in GetComponentsInChildren<MenuItemAnim>())
		{
			if(anim.PlaysIn() == meState && anim.transform.position != anim._EndPos)
				return;
		}

		if(meState == eGUI_ITEMS_MANAGER_STATE.Enter)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
		}
		else if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.ExitComplete;
			Destroy(gameObject);
		}
	}
}
