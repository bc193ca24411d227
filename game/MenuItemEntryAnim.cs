using UnityEngine;

/// <summary>
/// Brings its menu item to _EndPos while the screen enters.
/// </summary>
public class MenuItemEntryAnim : MenuItemAnim 
{
	public override eGUI_ITEMS_MANAGER_STATE PlaysIn()
	{
		return eGUI_ITEMS_MANAGER_STATE.Enter;
	}
}
