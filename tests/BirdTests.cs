/*
 * Drives the game frame by frame through the stubbed engine and checks its rules for birds, eggs,
 * scoring, levels and power-ups. It reads the results from what is shown in the scene, from the
 * printed output, from PlayerPrefs and from static fields such as Birds, Score and Game. Most
 * tests call Start and then Play first, then advance the game with WaitUntil, Player.Wait or
 * Engine.Step. Birds are put in flight with Launch and flicked with Swipe.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Birds thrown at the eggs, flicks, scores and power-ups.</summary>
public class BirdTests : GameTest
{
	[Fact]
	public void BirdsAreThrownAfterTheLevelsDelay()
	{
		Start();
		Play();
		WaitUntil(() => Birds._aiList.Count == 5, 1);
		GameObject first = Array.Find(Birds._ai, InFlight);
		Assert.Contains("sound: " + first.name + "Call", Output);
		float launched = Time.time;
		// The second "Call" sound marks the next throw, which must come 2 to 3.02 after the first;
		// the 0.02 leaves room for about one frame of 1/60.
		WaitUntil(() => Regex.Matches(Output, "Call").Count == 2, 3.1f);
		Assert.InRange(Time.time - launched, 2, 3.02f);

		GameObject fast = Launch("Blue1");
		Vector3 from = fast.transform.position, velocity = fast.rigidbody.velocity;
		Assert.False(fast.rigidbody.useGravity);
		// A fast bird flies straight at an egg without gravity and at a speed of its distance
		// divided by 2, so an egg 100 away gives a speed of 50.
		Assert.Contains(Birds._targetList, egg => (egg.transform.position - from).normalized == velocity.normalized
			&& Mathf.Approximately(velocity.magnitude, Vector3.Distance(egg.transform.position, from) / 2));
	}

	[Fact]
	public void BirdCracksTheEggItReachesAndTheLastEggEndsTheGame()
	{
		Start();
		Play();
		GameObject bird = Launch("Red1");
		WaitUntil(() => !InFlight(bird), 4);
		Engine.Step();
		// The egg the bird reached is the only one made inactive, and it leaves the target list,
		// which drops to four.
		GameObject egg = Array.Find(Birds._aiTargets, e => !e.activeSelf);
		Assert.Equal(4, Birds._targetList.Count);
		Assert.True(Shown(egg.name + "Cracked(Clone)"));
		Assert.True(Shown("EggLiquid(Clone)"));
		Assert.Contains("sound: EggCrack", Output);
		GameObject dead = GameObject.Find("DeadBird(Clone)");
		Assert.True(Vector3.Distance(dead.transform.position, egg.transform.position) < 10);
		Player.Wait(1.1f);
		Assert.True(dead == null);
		Assert.True(bird.rigidbody.isKinematic);
		// The birds that follow crack the remaining eggs, and the game must end within 30.
		WaitUntil(() => Game._currentState == StatusOfGame._gameStates.GAMEOVER, 30);
		Assert.Empty(Birds._targetList);
	}

	[Fact]
	public void BirdsOnTheGroundFallenOrBehindTheEggsReturnToThePool()
	{
		Start();
		Play();
		GameObject grounded = Launch("Red1"), fallen = Launch("Red2"), behind = Launch("Yellow1");
		// Each position tests its own return rule: y -5 counts as the ground, y -80 as fallen, and
		// z -11 as behind the eggs.
		grounded.transform.position = new Vector3(0, -5, 100);
		fallen.transform.position = new Vector3(0, -80, 100);
		behind.transform.position = new Vector3(0, 0, -11);
		Engine.Step();
		Assert.False(InFlight(grounded) || InFlight(fallen) || InFlight(behind));
		Assert.True(Shown("DeadBird(Clone)"));
	}

	[Fact]
	public void FlickScoresAndNearBirdsEarnABonus()
	{
		Start();
		Play();
		GameObject bird = Launch("Red1");
		WaitUntil(() => bird.transform.position.z < 100, 2);
		// A swipe let go while still on the bird flicks nothing, nor does the next tap.
		Vector3 p = Camera.main.WorldToScreenPoint(bird.transform.position);
		Input.mousePosition = p - new Vector3(30, 0, 0);
		Input.SetMouseButton(true);
		Engine.Step();
		Input.mousePosition = p;
		Input.SetMouseButton(false);
		Engine.Step();
		Player.Tap(p.x + 100, p.y);
		Assert.Equal(0, Score._currentScore);
		Swipe(bird);
		// A flick at multiplier 1 scores 100.
		Assert.Equal(100, Score._currentScore);
		Assert.True(Shown("Score100(Clone)"));
		Assert.Contains("sound: Flick", Output);
		Assert.True(bird.rigidbody.velocity.z > 0);

		GameObject black = Launch("Black1");
		WaitUntil(() => black.transform.position.z <= 33, 3);
		Swipe(black);
		// A black bird flicked once it is near, at z 33 or less, scores 150, so the total is 100 +
		// 150 = 250.
		Assert.Equal(250, Score._currentScore);
		Assert.True(Shown("Score150(Clone)"));
		Assert.Contains("sound: BlackBirdFlick", Output);
	}

	[Fact]
	public void FlickedBirdHittingAnotherRaisesTheMultiplier()
	{
		Start();
		Play();
		GameObject flicked = Launch("Red1");
		WaitUntil(() => flicked.transform.position.z < 100, 2);
		Swipe(flicked);
		GameObject hit = Launch("Red2");
		// The second bird is placed where the flicked one will be one frame later, so that the two
		// meet.
		hit.transform.position = flicked.transform.position + flicked.rigidbody.velocity * Time.deltaTime;
		Engine.Step();
		Assert.Equal(2, Score._scoreMultiplier);
		Assert.True(Shown("Multiplier2x(Clone)"));

		GameObject next = Launch("Yellow1");
		WaitUntil(() => next.transform.position.z < 100, 2);
		Swipe(next);
		// At multiplier 2 the next flick scores 200, giving 100 + 200 = 300.
		Assert.Equal(300, Score._currentScore);
		Assert.True(Shown("Score200(Clone)"));
	}

	[Fact]
	public void ScoreMultipliesTheBaseOnlyAndGrantsAnAttemptPerThreshold()
	{
		Start();
		Score.AddScore(25000, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("SuperFlick"));
		// The extra 1 and 4000 bring the total to 29001, which earns the second attempt.
		Score.AddScore(1, 0);
		Score.AddScore(4000, 0);
		Assert.Equal(2, PlayerPrefs.GetInt("SuperFlick"));
		// The attempt count lives in PlayerPrefs, so it survives Score.Init; the score restarts,
		// and 10000 earns a third.
		Score.Init();
		Score.AddScore(10000, 0);
		Assert.Equal(3, PlayerPrefs.GetInt("SuperFlick"));
		for (int i = 0; i < 4; i++) Score.SetMultiplier(2, Vector3.zero);
		Assert.Equal(4, Score._scoreMultiplier);
		Score.AddScore(10, 5);
		// Only the base is multiplied: 10 × 4 + 5 = 45, which added to 10000 gives 10045.
		Assert.Equal(10045, Score._currentScore);
		Assert.Equal("10045", Score.gameScore.text);
	}

	[Fact]
	public void SuperFlickSpendsAnAttemptAndFlicksSeveralBirdsInOneDrag()
	{
		Start();
		Play();
		SuperFlickManager super = Game._superFlickManager;
		Score.AddScore(10000, 0);
		Assert.Equal("1", GameObject.Find("SuperFlickCount").guiText.text);
		Tap("SuperFlickIcon");
		Assert.Equal(0, PlayerPrefs.GetInt("SuperFlick"));
		Assert.False(Shown("SuperFlickIcon"));
		Assert.True(super._powerUpFlick.enabled && !super._normalFlick.enabled);
		Assert.Equal("PowerUpTrail", super._trailManager._myTrail.material.mainTexture.name);
		Assert.Equal(new Vector3(6.44f, 1.35f, 12), super._progressBar.position);

		GameObject first = Launch("Red1"), second = Launch("Red2");
		WaitUntil(() => first.transform.position.z < 100, 2);
		Swipe(first, second);
		// Both birds are flicked in one drag at 100 each, so 10000 + 200 = 10200.
		Assert.Equal(10200, Score._currentScore);
		WaitUntil(() => super._normalFlick.enabled, 5);
		Assert.Equal("DefaultTrail", super._trailManager._myTrail.material.mainTexture.name);
	}

	[Fact]
	public void SuperFlickAttemptsAreSpentOnceAndBoughtByTen()
	{
		Start();
		Play();
		SuperFlickManager super = Game._superFlickManager;
		PlayerPrefs.SetInt("SuperFlick", 1);
		super.EnablePowerUp();
		super.EnablePowerUp();
		// The second call while the power-up is already on spends nothing, so the count stops at
		// 0.
		Assert.Equal(0, PlayerPrefs.GetInt("SuperFlick"));
		super.DisablePowerUp();
		Assert.False(Shown("SuperFlickIcon"));
		super.CallBackAttemptsToUse();
		super.EnableIcons();
		// Buying adds ten attempts to the empty count.
		Assert.Equal("10", GameObject.Find("SuperFlickCount").guiText.text);
	}

	[Fact]
	public void PowerUpPickupAppearsAfterThirtySecondsAndASwipeCollectsIt()
	{
		Start();
		Play();
		Player.Wait(0.1f);
		Assert.False(Shown("PowerUp(Clone)"));
		// Setting the running time past 30 s makes the pickup appear.
		Game._runningTime = 30.5f;
		WaitUntil(() => Shown("PowerUp(Clone)"), 1);
		GameObject pickup = GameObject.Find("PowerUp(Clone)");
		float z = pickup.transform.position.z;
		Player.Wait(0.1f);
		Assert.True(pickup.transform.position.z < z);
		Swipe(pickup);
		Assert.False(pickup.activeSelf);
		Assert.Contains("PowerUp Collected", Output);
	}

	[Fact]
	public void LevelsStepUpWithRunningTimeUntilTheScoreOrTheLastLevel()
	{
		Start();
		Play();
		AIGenerationFrequency levels = Game._aiLevelManager;
		for (int level = 1; level <= 5; level++)
		{
			// Each 10 s of running time raises the difficulty by one level.
			Game._runningTime += 10;
			Engine.Step();
			Assert.Equal(level, levels._currentDifficulty);
		}
		Assert.Equal(levels._aiGenerationLevels[5]._maximumDelay, Birds._maximumDelay);
		// A score of 50000 stops the next step-up, so the level stays at 5.
		Score._currentScore = 50000;
		Game._runningTime += 10;
		Engine.Step();
		Assert.Equal(5, levels._currentDifficulty);
		Score._currentScore = 0;
		Game._runningTime += 10;
		Engine.Step();
		Game._runningTime += 10;
		Engine.Step();
		// Once the score is back to 0, two more 10 s steps reach level 6.
		Assert.Equal(6, levels._currentDifficulty);
	}

	[Fact]
	public void ProjectileVelocityReachesTargetsAboveAndBelow()
	{
		Scene.Build();
		foreach (Vector3 target in new[] { new Vector3(10, -3, 150), new Vector3(-5, 10, 120) })
		{
			Transform launcher = new GameObject("Launcher").transform;
			launcher.position = new Vector3(0, 4, 0);
			// A new launcher faces +z, and the velocity is taken from its forward after this call,
			// so the call must also turn it toward the target.
			float speed = ProjectileVelocity.InitialVelocity(target, launcher, 5);
			Vector3 velocity = launcher.forward * speed;
			float closest = float.MaxValue;
			// The throw is sampled every 0.001 for 5 along p = p0 + v·t + g·t²/2, and it must pass
			// within 0.3 of the target.
			for (float t = 0; t < 5; t += 0.001f)
				closest = Math.Min(closest, Vector3.Distance(launcher.position + velocity * t + Physics.gravity * t * t / 2, target));
			Assert.True(closest < 0.3f, "missed " + target + " by " + closest);
		}
	}
}
