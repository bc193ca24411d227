using UnityEngine;

/// <summary>
/// Takes its menu item to _EndPos while the screen exits.
/// </summary>
public class MenuItemExitAnim : MenuItemAnim 
{
	public override eGUI_ITEMS_MANAGER_STATE PlaysIn()
	{
		return eGUI_ITEMS_MANAGER_STATE.Exiting;
	}
}
