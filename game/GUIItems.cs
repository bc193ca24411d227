using UnityEngine;

/// <summary>
/// Types of Items that can be loaded into the SceneManager
/// </summary>
public enum eGUI_ITEM_TYPE
{
	/// <summary>
	/// Item kinds the GUI scene manager can load.
	/// </summary>
	Image,
	Text,
	Button,
}

/// <summary>
/// Current State of the Items in the GUISceneManager; Used mostly for animation to know what animation to play
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	/// <summary>
	/// Enter and Exiting are transitions, Settled and ExitComplete are resting states.
	/// </summary>
	Enter,
	Settled,
	Exiting,
	ExitComplete
}
