/*
 * Checks purchases, ads and the leaderboard on Android through the printed native calls and
 * scripted answers, and on iPhone through the Receiver callbacks and a separate run of the example
 * fed a script of taps and waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Ads, the store and the leaderboard, through the native sides.</summary>
public class StoreTests : GameTest
{
	/// <summary>
	/// Looked up on each use, since every Start builds the scene again.
	/// </summary>
	static Receiver Receiver { get { return GameObject.Find("INAPPPUCHASEMANAGER").GetComponent<Receiver>(); } }

	[Fact]
	public void RemoveAdsIsSentAndTheButtonHidesOnceBought()
	{
		Start();
		Tap("RemoveAdds");
		// On Android the tap sends a non-consumable purchase request and then asks for the
		// purchase status.
		Assert.Contains("sendRequest(com.unity3d.player.UnityPlayer.currentActivity, InAppNonConsumable, 1)", Output);
		Assert.Contains("inappStatus(com.unity3d.player.UnityPlayer.currentActivity)", Output);
		GameObject button = GameObject.Find("RemoveAdds");
		Assert.True(button.guiTexture.enabled);
		// Once the status answer turns true, the next frame hides the button and moves its
		// animation end point to (10, 10, 10).
		AndroidJavaClass.answers["inappStatus"] = true;
		Engine.Step();
		Assert.False(button.guiTexture.enabled);
		Assert.Equal(new Vector3(10, 10, 10), button.GetComponent<MenuItemEntryAnim>()._EndPos);

		Application.platform = RuntimePlatform.IPhonePlayer;
		Start();
		// On iPhone the purchase callback removes the button outright.
		Receiver.CallBackRemoveAddsPurchased("");
		Assert.False(Shown("RemoveAdds"));
	}

	[Fact]
	public void SuperFlicksAreBoughtOnAndroidAndGivenElsewhere()
	{
		Start();
		Play();
		Tap("PauseButton(Clone)/PauseButton");
		Tap("PowerUpPurchase");
		// On Android the tap only sends a consumable request; the count stays 0 until the callback
		// adds 10, which the pause screen shows at once.
		Assert.Contains("InAppConsumable, 2)", Output);
		Assert.Equal(0, PlayerPrefs.GetInt("SuperFlick"));
		Receiver.CallBackPowerUpPurchased("");
		Assert.Equal(10, PlayerPrefs.GetInt("SuperFlick"));
		Assert.Equal("10", GameObject.Find("PauseScreen(Clone)/TextTelknsLeft").guiText.text);
		Application.platform = RuntimePlatform.IPhonePlayer;
		// On iPhone the same tap adds 10 straight away, taking the count from 10 to 20.
		Tap("PowerUpPurchase");
		Assert.Equal(20, PlayerPrefs.GetInt("SuperFlick"));
	}

	[Fact]
	public void AdsPauseARunningGameOnlyAndCallbacksAreCalled()
	{
		Start();
		OnAdsPauseManager ads = GameObject.Find("AdsManager").GetComponent<OnAdsPauseManager>();
		// Before a run starts the ad pause is ignored; during a run it pauses and opens the pause
		// screen.
		ads.PuaseOnAds();
		Assert.Equal(StatusOfGame._gameStates.NOT_STARTED, Game._currentState);
		Play();
		ads.PuaseOnAds();
		Player.Wait(0.1f);
		Assert.Equal(StatusOfGame._gameStates.PAUSED, Game._currentState);
		Assert.True(Shown("PauseScreen(Clone)"));
		bool called = false;
		// The callback is expected to have run by the time SendRequest returns.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty, () => called = true);
		Assert.True(called);
	}

	[Fact]
	public void OnIPhoneTheRequestsReachTheNativeFunctions()
	{
		// The child process keeps its settings beside the binary rather than at GameTest's
		// temporary path, so this file is deleted to start it fresh.
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll IPhonePlayer")
		{
			WorkingDirectory = AppContext.BaseDirectory,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using (Process example = Process.Start(start))
		{
			// Stats, help off, play, pause, resume, lose the eggs, play again
			example.StandardInput.Write("wait 0.5\ntap 288 192\ntap 672 288\nwait 0.5\ntap 480 448\nwait 1\ntap 902 589\nwait 0.5\ntap 480 544\nwait 25\ntap 480 448\n");
			// Closing the input ends the script, so ReadToEnd returns once the example has played
			// it through.
			example.StandardInput.Close();
			string shown = example.StandardOutput.ReadToEnd();
			example.WaitForExit();
			Assert.Contains("ios: _showLeaderBoard()", shown);
			Assert.Contains("ios: _postScore(0)", shown);
			// Exactly two ad requests are expected over the run, and no Android calls.
			Assert.Equal(2, Regex.Matches(shown, "ios: _showAdds\\(0\\)").Count);
			Assert.DoesNotContain("java:", shown);
		}
	}
}
