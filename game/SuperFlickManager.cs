using UnityEngine;


/// <summary>
/// Toggles between normal and super flick and keeps the attempt count in PlayerPrefs under
/// "SuperFlick".
/// </summary>
public class SuperFlickManager : MonoBehaviour {

	public ScoreManager _scoreManager;
	public FlickOnPowerUp _powerUpFlick;
	public FlickController _normalFlick;
	public CircularProgressBar _circularBar;

	public bool isActive;

	public GameObject[] _attemptsIcons;

	public Transform _progressBar;
	public TrailTest _trailManager;

	// Use this for initialization
	void Start () {

		// Scales the font against a 480 pixel reference width, e.g. 20 at 960 wide becomes 40.
		_attemptsIcons[1].guiText.fontSize=(int)(_attemptsIcons[1].guiText.fontSize*(Screen.width/480f));

	}//End of Start
	
	public void EnablePowerUp()
	{

		// The guard stops a second call from spending another attempt while already active.
		if(!isActive)
		{//If the power up has not yet been enabled


			isActive=true;
			_progressBar.position=new Vector3(6.44f,1.35f,12);//Bug Fixes!

			_circularBar.Init ();//Functionality

			_powerUpFlick.enabled=true;
			_normalFlick.enabled=false;

			// Spends one attempt; nothing here checks the count first, so it can go below zero.
			PlayerPrefs.SetInt("SuperFlick",PlayerPrefs.GetInt("SuperFlick")-1);

			_trailManager.SetPowerUpTrail();
		}

		
	}//End of function

	public void DisablePowerUp()
	{

		isActive=false;//Disable

		_powerUpFlick.enabled=false;
		_normalFlick.enabled=true;

		// Parks the bar far behind the camera rather than disabling it.
		_progressBar.position=new Vector3(0,0,-100);//Bug Fixes

		_trailManager.SetDefaultTrail();

		EnableIcons();
		
	}//End of function

	public void CallBackAttemptsToUse()
	{//Call back from Shop

		PlayerPrefs.SetInt("SuperFlick",PlayerPrefs.GetInt("SuperFlick")+10);
	}

	public void AddAttemptsToUse()
	{//Call back from score manager

		PlayerPrefs.SetInt("SuperFlick",PlayerPrefs.GetInt("SuperFlick")+1);

		EnableIcons();
	}

	public void EnableIcons()
	{//Bug Fix

		// Icons stay hidden while the power-up flick is running or no attempts remain.
		if(PlayerPrefs.GetInt("SuperFlick")>0 && !_powerUpFlick.enabled)
		{//If the attepts to use is greater than zero then show the icons

			foreach(GameObject _icon in _attemptsIcons)
			{
				_icon.SetActive(true);
			}

			_attemptsIcons[1].guiText.text=PlayerPrefs.GetInt("SuperFlick").ToString();
		}

	}//End of Icons

	public void DisableIcons()
	{//Bug Fix
		
		foreach(GameObject _icon in _attemptsIcons)
		{
			_icon.SetActive(false);
		}
		

	}//End of Icons
	
}//End of Manager
