using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scene with fresh saved settings, and keeps what it printed.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(printed);
		PlayerPrefs.path = Path.GetTempFileName();
		Application.platform = RuntimePlatform.Android;
		Screen.width = 960;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.path);
		Assert.DoesNotContain("Exception", Output);
	}

	protected string Output { get { return printed.ToString(); } }
	protected static StatusOfGame Game { get { return StatusOfGame.instance; } }
	protected static ScoreManager Score { get { return Game._scoreManager; } }
	protected static AIGenerationManager Birds { get { return Game._aiGenerationManager; } }
	protected static bool Shown(string path) { return GameObject.Find(path) != null; }

	protected static void Start()
	{
		Scene.Build();
		Player.Wait(0.5f);
	}

	/// <summary>Taps the middle of a button and waits for the next screen to settle.</summary>
	protected static void Tap(string path)
	{
		Vector3 p = GameObject.Find(path).transform.position;
		Player.Tap(p.x * Screen.width, p.y * Screen.height);
		Player.Wait(0.5f);
	}

	/// <summary>From the home screen, with help off, straight into a run.</summary>
	protected static void Play()
	{
		Tap("HelpOn");
		Tap("PlayButton");
	}

	/// <summary>Throws this bird at once, through the launcher's own ReleaseAI.</summary>
	protected static GameObject Launch(string name)
	{
		GameObject bird = Array.Find(Birds._ai, b => b.name == name);
		List<GameObject> pool = Birds._aiList;
		Birds._aiList = new List<GameObject> { bird };
		Birds.ReleaseAI();
		pool.Remove(bird);
		Birds._aiList = pool;
		return bird;
	}

	protected static bool InFlight(GameObject bird) { return !Birds._aiList.Contains(bird); }

	/// <summary>Presses beside the bird, crosses it and leaves it on the far side.</summary>
	protected static void Swipe(params GameObject[] birds)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(birds[0].transform.position);
		Input.mousePosition = new Vector3(p.x - 30, p.y, 0);
		Input.SetMouseButton(true);
		Engine.Step();
		foreach (GameObject bird in birds)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(bird.transform.position);
			Engine.Step();
			Input.mousePosition = Input.mousePosition + new Vector3(40, 0, 0);
			Engine.Step();
		}
		Input.SetMouseButton(false);
		Engine.Step();
	}

	protected static void WaitUntil(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++) Engine.Step();
		Assert.True(done());
	}
}
