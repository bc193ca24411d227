/*
 * PuaseOnAds pauses the game and loads the pause screen, but only while the shared state is
 * RUNNING.
 */
using UnityEngine;

public class OnAdsPauseManager : MonoBehaviour
{
		public ScreenManager _screenManager;

		private void Start()
		{

		}

		public void PuaseOnAds()
		{
				
			if(StatusOfGame.instance._currentState == StatusOfGame._gameStates.RUNNING)
			{
					StatusOfGame.instance.OnGamePause();

					_screenManager.LoadScreen("PauseScreen");
			}
		}

}
