/*
 * Drives the menus by tapping named buttons through GameTest's helpers and checks the StatusOfGame
 * states they lead to, the PlayerPrefs keys they write and the sound, ad and leaderboard lines
 * printed to the captured console.
 */
using UnityEngine;
using Xunit;

/// <summary>The screens, their buttons and the game states they lead to.</summary>
public class ScreenTests : GameTest
{
	[Fact]
	public void HomeScreenRestoresTheSavedSettingsAndBestScore()
	{
		// A saved StdBirdsSounds of 1 means muted: the home screen shows SoundOff and the volume
		// is 0.
		PlayerPrefs.SetInt("StdBirdsSounds", 1);
		PlayerPrefs.SetInt("StdBirdsHelp", 1);
		PlayerPrefs.SetInt("DB_BestScore", 1234);
		// At 1136 pixels wide the home screen picks the iPhone5Background and left-anchors the
		// best score.
		Screen.width = 1136;
		Start();
		Assert.Equal("SoundOff", GameObject.Find("/MyMainPage(Clone)/Off").guiTexture.texture.name);
		Assert.Equal("HelpOff", GameObject.Find("/MyMainPage(Clone)/HelpOff").guiTexture.texture.name);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("1234", GameObject.Find("BestScore").guiText.text);
		Assert.Equal(TextAnchor.MiddleLeft, GameObject.Find("BestScore").guiText.anchor);
		Assert.Equal("iPhone5Background", GameObject.Find("Background").guiTexture.texture.name);
	}

	[Fact]
	public void SoundToggleSwitchesOnEveryMenuScreen()
	{
		Start();
		// Tapping On stores 1 and mutes; the pause screen's Off below stores 0 and sets the volume
		// back to 1.
		Tap("On");
		Assert.Equal(1, PlayerPrefs.GetInt("StdBirdsSounds"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("SoundOff", GameObject.Find("Off").guiTexture.texture.name);
		Play();
		Tap("PauseButton(Clone)/PauseButton");
		Tap("PauseScreen(Clone)/Off");
		Assert.Equal(0, PlayerPrefs.GetInt("StdBirdsSounds"));
		Assert.Equal(1, AudioListener.volume);
		// OnGameOver is called directly, then the wait lets the game-over screen load before its
		// button is tapped.
		Game.OnGameOver();
		Player.Wait(0.5f);
		Tap("GameOverScreen2(Clone)/On");
		Assert.Equal(1, PlayerPrefs.GetInt("StdBirdsSounds"));
	}

	[Fact]
	public void HelpToggleDecidesWhetherPlayShowsTheTutorial()
	{
		Start();
		Tap("HelpOn");
		Assert.Equal(1, PlayerPrefs.GetInt("StdBirdsHelp"));
		Tap("HelpOff");
		Assert.Equal(0, PlayerPrefs.GetInt("StdBirdsHelp"));
		// With StdBirdsHelp at 0, PlayButton opens the tutorial and the game stays NOT_STARTED.
		Tap("PlayButton");
		Assert.True(Shown("TutorialPage1(Clone)"));
		Assert.Equal(StatusOfGame._gameStates.NOT_STARTED, Game._currentState);
	}

	[Fact]
	public void PlayWithHelpOffStartsTheGameAtOnce()
	{
		Start();
		Play();
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.True(Shown("PauseButton(Clone)"));
		Assert.False(Shown("MyMainPage(Clone)"));
		Assert.Contains("sound: GameMusic", Output);
	}

	[Fact]
	public void TutorialStartsTheFirstRunThenResumesAPausedOne()
	{
		Start();
		Tap("PlayButton");
		Tap("NextPage");
		// Finishing the tutorial stores StdBirdsHelp 1, so a later Play skips it.
		Tap("StartGame");
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("StdBirdsHelp"));
		Tap("PauseButton(Clone)/PauseButton");
		// Setting help back to 0 while paused makes Resume go through the tutorial, which then
		// ends on the countdown rather than an instant restart.
		Tap("HelpOff");
		Tap("ResumeButton");
		Tap("NextPage");
		Tap("StartGame");
		Assert.True(Shown("CounterScreen3(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("StdBirdsHelp"));
	}

	[Fact]
	public void TutorialRestartsAfterARestartOrAGameOver()
	{
		Start();
		Play();
		Score.AddScore(100, 0);
		Tap("PauseButton(Clone)/PauseButton");
		Tap("HelpOff");
		// With help at 0, Restart waits in RESTART until the tutorial's StartGame, which begins a
		// run with the score back at 0; PlayAgain after a game over does the same.
		Tap("RestartButton");
		Assert.Equal(StatusOfGame._gameStates.RESTART, Game._currentState);
		Tap("NextPage");
		Tap("StartGame");
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.Equal(0, Score._currentScore);
		Score.AddScore(100, 0);
		Game.OnGameOver();
		Player.Wait(0.5f);
		Tap("HelpOff");
		Tap("PlayAgain");
		Tap("NextPage");
		Tap("StartGame");
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.Equal(0, Score._currentScore);
		Assert.True(Shown("PauseButton(Clone)"));
	}

	[Fact]
	public void PauseFreezesTheBirdsAndShowsAds()
	{
		// One saved super flick makes its icon show during the run and hide on the pause screen.
		PlayerPrefs.SetInt("SuperFlick", 1);
		Start();
		Play();
		GameObject bird = Launch("Red1");
		Assert.True(Shown("SuperFlickIcon"));
		Tap("PauseButton(Clone)/PauseButton");
		Assert.Equal(StatusOfGame._gameStates.PAUSED, Game._currentState);
		Assert.True(Shown("PauseScreen(Clone)"));
		Assert.False(Shown("SuperFlickIcon"));
		Vector3 frozen = bird.transform.position;
		Player.Wait(1);
		// The bird stays where it was for a full second of paused play.
		Assert.Equal(frozen, bird.transform.position);
		Assert.Contains("Show_Banner_Bottom_Ads", Output);
		Assert.Contains("Show_FullScreen_Ads", Output);

		Start();
		// StdBirdsHelp is still 1 from the Play above, so this goes straight into a run, and
		// sending the app to the background pauses it.
		Tap("PlayButton");
		Player.Background();
		Assert.Equal(StatusOfGame._gameStates.PAUSED, Game._currentState);
		Assert.True(Shown("PauseScreen(Clone)"));
	}

	[Fact]
	public void ResumeCountsDownThenPlayGoesOn()
	{
		Start();
		Play();
		GameObject bird = Launch("Red1");
		Tap("PauseButton(Clone)/PauseButton");
		Tap("ResumeButton");
		foreach (string step in new[] { "3", "2", "1", "Go" })
		{
			// Each countdown screen appears within 1.1 seconds while the game is still PAUSED;
			// only after "Go" does the pause button return and the bird move again.
			WaitUntil(() => Shown("CounterScreen" + step + "(Clone)/Counter" + step), 1.1f);
			Assert.Equal(StatusOfGame._gameStates.PAUSED, Game._currentState);
		}
		WaitUntil(() => Shown("PauseButton(Clone)"), 1.1f);
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Vector3 resumed = bird.transform.position;
		Player.Wait(0.1f);
		Assert.NotEqual(resumed, bird.transform.position);
	}

	[Fact]
	public void RestartBeginsAFreshRun()
	{
		Start();
		Play();
		Score.AddScore(500, 0);
		// Waiting until the birds take an egg and pushing running time on by 10 seconds raises the
		// difficulty to 1, so the restart below has something to reset.
		WaitUntil(() => Birds._targetList.Count < 5, 6);
		Game._runningTime += 10;
		Player.Wait(0.1f);
		Assert.Equal(1, Game._aiLevelManager._currentDifficulty);
		Tap("PauseButton(Clone)/PauseButton");
		Tap("RestartButton");
		// With help at 1, Restart goes straight to RUNNING, unlike the tutorial path in the test
		// above.
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.Equal(0, Score._currentScore);
		Assert.Equal("0", Score.gameScore.text);
		Assert.Equal(5, Birds._targetList.Count);
		Assert.All(Birds._aiTargets, egg => Assert.True(egg.activeSelf));
		Assert.Empty(GameObject.FindGameObjectsWithTag("CrackEgg"));
		Assert.Equal(0, Game._aiLevelManager._currentDifficulty);
	}

	[Fact]
	public void GameOverKeepsTheBestScoreAndOffersAnotherRun()
	{
		PlayerPrefs.SetInt("SuperFlick", 3);
		Start();
		Play();
		Score.AddScore(100, 0);
		// Without the pointer the birds take the eggs within 30 seconds; one more step lets the
		// game-over screen fill in before it is read.
		WaitUntil(() => Game._currentState == StatusOfGame._gameStates.GAMEOVER, 30);
		Engine.Step();
		Assert.Equal(100, PlayerPrefs.GetInt("DB_BestScore"));
		Assert.Contains("Send_Score, 100)", Output);
		Assert.Equal("100", GameObject.Find("FinalScore").guiText.text);
		Assert.Equal("3", GameObject.Find("GameOverScreen2(Clone)/TextTelknsLeft").guiText.text);
		// The GameOver sound is only printed after about a second on the game-over screen.
		Assert.DoesNotContain("sound: GameOver", Output);
		Player.Wait(1.1f);
		Assert.Contains("sound: GameOver", Output);
		Tap("PlayAgain");
		Assert.Equal(StatusOfGame._gameStates.RUNNING, Game._currentState);
		Assert.Equal(0, Score._currentScore);
		Assert.Equal(5, Birds._targetList.Count);

		// After PlayAgain the score is 0, so a saved best of 500 is kept.
		PlayerPrefs.SetInt("DB_BestScore", 500);
		Game.OnGameOver();
		Assert.Equal(500, PlayerPrefs.GetInt("DB_BestScore"));
	}

	[Fact]
	public void StatsButtonShowsTheLeaderboard()
	{
		Start();
		Tap("StatsButton");
		// On Android the leaderboard request is printed as a sendRequest with Show_Score and an
		// empty argument.
		Assert.Contains("sendRequest(com.unity3d.player.UnityPlayer.currentActivity, Show_Score, )", Output);
	}

	[Fact]
	public void BackKeyPausesARunningGameAndQuitsOtherwise()
	{
		Start();
		Play();
		// Back pauses a running game; pressed again on the pause screen it quits.
		Player.Back();
		Assert.Equal(StatusOfGame._gameStates.PAUSED, Game._currentState);
		Assert.True(Shown("PauseScreen(Clone)"));
		Assert.False(Engine.quit);
		Player.Back();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuScreensOpenTheHomeAndPauseScreens()
	{
		Start();
		// These screens are loaded through the screen manager directly, then given half a second
		// before their buttons are tapped.
		Game._screenManager.LoadScreen("AlphaBg");
		Player.Wait(0.5f);
		Tap("MenuItem1");
		Assert.True(Shown("MyMainPage(Clone)"));
		Game._screenManager.LoadScreen("AlphaBg");
		Player.Wait(0.5f);
		Tap("MenuItem2");
		Assert.True(Shown("PauseScreen(Clone)"));
		Game._screenManager.LoadScreen("CreditsScreen");
		Player.Wait(0.5f);
		Tap("Back");
		Assert.True(Shown("MyMainPage(Clone)"));
		Assert.False(Shown("CreditsScreen(Clone)"));
	}
}
