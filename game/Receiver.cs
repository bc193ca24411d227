/*
 * Updates the game after purchase callbacks. A power-up purchase notifies SuperFlickManager and
 * refreshes the SuperFlick count from PlayerPrefs on the game-over and pause screens' text when
 * those exist. An ads purchase deactivates the button that SetPuchaseButtonObject found by name.
 */
using UnityEngine;

public class Receiver : MonoBehaviour {
	public SuperFlickManager _superFlickManager;// related to Power Up
	private GameObject _mAddPurchaseButton;
	private GameObject _textUpdate;
	
	public void CallBackPowerUpPurchased(string status)
	{
		_superFlickManager.CallBackAttemptsToUse();
	    _textUpdate=GameObject.Find("/GameOverScreen2(Clone)/TextTelknsLeft");
		if(_textUpdate!=null)
		{
			_textUpdate.guiText.text=(PlayerPrefs.GetInt("SuperFlick")).ToString();
		}
			
		_textUpdate=GameObject.Find("PauseScreen(Clone)/TextTelknsLeft");
		if(_textUpdate!=null)
		{
			_textUpdate.guiText.text=PlayerPrefs.GetInt("SuperFlick").ToString();
		}
	}
	
	public void CallBackRemoveAddsPurchased(string status)
	{
		if(_mAddPurchaseButton!=null)
		{
			_mAddPurchaseButton.SetActive(false);
		}
		Debug.Log("Call Back Remove Ads");
	}
	
	public void SetPuchaseButtonObject(string name)
	{
		_mAddPurchaseButton=GameObject.Find(name);
	}
}
