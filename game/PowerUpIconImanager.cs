/*
 * Makes this GUITexture a button in a running game: it darkens under the pointer, and a release
 * over it enables the power-up and hides the icons through SuperFlickManager.
 */
using UnityEngine;

public class PowerUpIconImanager : MonoBehaviour {
	
	public SuperFlickManager _superFlickManager;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			if(guiTexture.HitTest(Input.mousePosition))
			{
				guiTexture.color=new Color(0.5f,0.5f,0.5f,0.7f);
			}
			else
			{
				guiTexture.color=new Color(0.8f,0.8f,0.8f,0.7f);
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				if(guiTexture.HitTest(Input.mousePosition))
				{
					_superFlickManager.EnablePowerUp();
					_superFlickManager.DisableIcons();
				}
			}
		}
	}
}
