using UnityEngine;

/// <summary>
/// Loads the screens by name: the current screen exits, and the screen prefab of that name is
/// instantiated at the root as "name(Clone)". The home screen, MyMainPage, opens first.
/// </summary>
public class ScreenManager : MonoBehaviour 
{
	public GameObject[] _screens;

	private GUIItemsManager _mCurrentScreen;

	// Use this for initialization
	void Start () 
	{
		LoadScreen("MyMainPage");
	}

	public void LoadScreen(string screenName)
	{
		if(_mCurrentScreen != null)
		{
			_mCurrentScreen.meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
			_mCurrentScreen.CheckAnimations();
		}

		foreach(GameObject _screen in _screens)
		{
			if(_screen.name == screenName)
			{
				GameObject _mLoaded = (GameObject)Instantiate(_screen, _screen.transform.position, _screen.transform.rotation);

				_mCurrentScreen = _mLoaded.GetComponent<GUIItemsManager>();
				_mCurrentScreen._screenManager = this;
			}
		}
	}
}
