// Builds the game's objects as its Unity scene would hold them, with each inspector field wired.
// Art and sound are blank placeholders: a texture or a clip with a name and nothing else.
using System.Collections.Generic;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Both egg loops index by this array, so crackedEggs[i] and generation._aiTargets[i] come from
	/// the same entry. Reordering or adding a name changes both arrays together.
	/// </summary>
	static readonly string[] EggNames = { "EggRed", "EggBlue", "EggWhite", "EggGreen", "EggPink" };

	static Texture Art(string name) { return new Texture { name = name }; }
	static AudioClip Sound(string name) { return new AudioClip { name = name }; }

	static GameObject Make(string name, GameObject parent, Vector3 position)
	{
		GameObject g = new GameObject(name);
		// A null parent leaves the object at the root. The parent is set before the position so
		// that the position given is in world space. In the stub Transform a new parent keeps the
		// local offset, so setting the position first would shift the object by the parent's
		// position.
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = position;
		return g;
	}

	static Collider Solid(GameObject g, Vector3 size)
	{
		Collider c = g.AddComponent<Collider>();
		c.size = size;
		return c;
	}

	/// <summary>A picture at a viewport point, width by height pixels about it.</summary>
	static GameObject Picture(string name, GameObject parent, float x, float y, float width, float height)
	{
		GameObject g = Make(name, parent, new Vector3(x, y, 0));
		GUITexture t = g.AddComponent<GUITexture>();
		t.texture = Art(name);
		// The inset is centred on the object's point: width 160 and height 48 give Rect(-80, -24,
		// 160, 48).
		t.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return g;
	}

	static GameObject Button(string name, GameObject screen, float x, float y)
	{
		// Every button is 160 by 48 pixels, and toggles use the same size.
		GameObject g = Picture(name, screen, x, y, 160, 48);
		g.AddComponent<GUIItem>();
		return g;
	}

	static void Toggle(string name, string textures, GameObject screen, float x, float y)
	{
		GameObject g = Picture(name, screen, x, y, 160, 48);
		// Index 0 holds the "On" texture and index 1 the "Off" one, so "Sound" gives SoundOn, then
		// SoundOff.
		g.AddComponent<GUIToggleButton>()._TextureForState = new[] { Art(textures + "On"), Art(textures + "Off") };
	}

	static GUIText Text(string name, GameObject parent, float x, float y)
	{
		GUIText t = Make(name, parent, new Vector3(x, y, 0)).AddComponent<GUIText>();
		t.fontSize = 20;
		return t;
	}

	// The remove-ads button slides in from the left and out to the right.
	static void RemoveAdds(GameObject screen, float x, float y)
	{
		// The button starts at x = -0.2, left of the viewport, whatever x is. x is only where the
		// entry slide ends. The exit slide ends at 1.2, past the right edge, on the same row.
		GameObject g = Button("RemoveAdds", screen, -0.2f, y);
		AddsButtonManager adds = g.AddComponent<AddsButtonManager>();
		adds._entryAnim = g.AddComponent<MenuItemEntryAnim>();
		adds._entryAnim._EndPos = new Vector3(x, y, 0);
		adds._exitAnim = g.AddComponent<MenuItemExitAnim>();
		adds._exitAnim._EndPos = new Vector3(1.2f, y, 0);
	}

	// The settings every menu screen shares.
	static void Settings(GameObject screen, float y)
	{
		// The second row sits 0.15 below y: home passes 0.45, so stats and remove-ads land at 0.3.
		Toggle("SoundsButton", "Sound", screen, 0.3f, y);
		Toggle("Help", "Help", screen, 0.7f, y);
		Button("StatsButton", screen, 0.3f, y - 0.15f);
		RemoveAdds(screen, 0.7f, y - 0.15f);
	}

	static GameObject Prefab(GameObject root)
	{
		Engine.Prefab(root);
		return root;
	}

	static GameObject Popup(string name, AudioClip clip)
	{
		// Popups have no parent, start at the origin and are 80 by 40 pixels.
		GameObject g = Picture(name, null, 0, 0, 80, 40);
		ScoreTextureMovement move = g.AddComponent<ScoreTextureMovement>();
		move._speed = 0.5f;
		move._scaleSpeed = 5;
		move._onLoadClip = clip;
		return Prefab(g);
	}

	static GameObject[] Popups(int score)
	{
		// Two popups per score, neither with a clip: Popups(100) gives Score100 and Score150.
		return new[] { Popup("Score" + score, null), Popup("Score" + (score + 50), null) };
	}

	/// <summary>Empties the engine and builds the scene anew; the first frame opens the home screen.</summary>
	public static void Build()
	{
		Engine.Reset();
		// A fixed seed makes Random give the same sequence on every build.
		Random.seed = 1;

		// Prefabs
		GameObject liquid = Prefab(Picture("EggLiquid", null, 0, 0, 60, 20));
		GameObject[] crackedEggs = new GameObject[EggNames.Length];
		for (int i = 0; i < EggNames.Length; i++)
		{
			GameObject g = Make(EggNames[i] + "Cracked", null, Vector3.zero);
			g.tag = "CrackEgg";
			g.AddComponent<Renderer>();
			CrackedEggs cracked = g.AddComponent<CrackedEggs>();
			cracked._crackSound = Sound("EggCrack");
			cracked._eggLiquid = liquid;
			crackedEggs[i] = Prefab(g);
		}
		GameObject deadBird = Make("DeadBird", null, Vector3.zero);
		deadBird.AddComponent<Rigidbody>();
		deadBird.AddComponent<Renderer>();
		AIHitEffect effect = deadBird.AddComponent<AIHitEffect>();
		effect.bodies = new Rigidbody[0];
		effect._destroyTime = 1;
		Prefab(deadBird);
		GameObject pickup = Make("PowerUp", null, Vector3.zero);
		Solid(pickup, new Vector3(3, 3, 3));
		pickup.AddComponent<Renderer>();
		pickup.AddComponent<PowerUpCollectControls>()._swipeDistance = 20;
		pickup.AddComponent<SlowMotionIcon>()._speed = 10;
		Prefab(pickup);

		// Game manager
		GameObject manager = Make("GameManager", null, Vector3.zero);
		StatusOfGame status = manager.AddComponent<StatusOfGame>();
		AIGenerationManager generation = manager.AddComponent<AIGenerationManager>();
		AIGenerationFrequency frequency = manager.AddComponent<AIGenerationFrequency>();
		FlickController flick = manager.AddComponent<FlickController>();
		FlickOnPowerUp powerUpFlick = manager.AddComponent<FlickOnPowerUp>();
		powerUpFlick.enabled = false;
		GameObject scoreObject = Picture("GameScoreManager", manager, 0.12f, 0.93f, 200, 50);
		ScoreManager score = scoreObject.AddComponent<ScoreManager>();
		score.gameScore = Text("Text_GameScore", scoreObject, 0.12f, 0.93f);
		score.gameScore.text = "0";
		// This is the GUITexture that Picture put on scoreObject.
		score.scoreImage = scoreObject.guiTexture;
		// Each tier holds two popups, for example Popups(400) gives Score400 and Score450.
		score._normalScoreTexture = Popups(100);
		score._doubleScoreTexture = Popups(200);
		score._tripleScoreTexture = Popups(300);
		score._fourScoreTexture = Popups(400);
		AudioClip combo = Sound("Combo");
		// The three multiplier popups share one Combo clip; the score popups have none.
		score._doubleMultiPlier = Popup("Multiplier2x", combo);
		score._tripleMultiPlier = Popup("Multiplier3x", combo);
		score._fourMultiPlier = Popup("Multiplier4x", combo);
		score._scoreColor = new Color(1, 1, 1, 1);
		// Both flick controllers get the same swipe distance, score manager and sounds; the
		// power-up one starts disabled.
		flick._swipeDistance = powerUpFlick.swipeDistance = 20;
		flick._scoreManager = powerUpFlick._scoreManager = score;
		flick._onFlickBirdSound = powerUpFlick.flickClip = Sound("Flick");
		flick._blackBirdSound = powerUpFlick._blackBirdSound = Sound("BlackBirdFlick");

		GameObject cameraObject = Make("Main Camera", null, new Vector3(0, 0, -10));
		cameraObject.AddComponent<Camera>();
		// At z = -100 the trail starts 90 units behind the camera at z = -10, which faces +z with
		// its default rotation.
		GameObject trail = Make("Trail", manager, new Vector3(0, 0, -100));
		TrailTest trailTest = trail.AddComponent<TrailTest>();
		trailTest._myTrail = trail.AddComponent<TrailRenderer>();
		trailTest.mainCamera = cameraObject.transform;
		trailTest._defaultTrail = Art("DefaultTrail");
		trailTest._powerUpTrail = Art("PowerUpTrail");

		// Eggs, ground, the backdrop behind the birds, and the launch points
		generation._aiTargets = new GameObject[EggNames.Length];
		for (int i = 0; i < EggNames.Length; i++)
		{
			// Eggs sit at x = -8 + 4i, that is -8, -4, 0, 4 and 8, all at y = -3 and z = 5.
			GameObject egg = Make(EggNames[i], null, new Vector3(-8 + 4 * i, -3, 5));
			egg.tag = "Egg";
			Solid(egg, new Vector3(1.5f, 2, 1.5f));
			egg.AddComponent<Renderer>();
			generation._aiTargets[i] = egg;
		}
		GameObject ground = Make("Ground", null, new Vector3(0, -5, 200));
		ground.tag = "Ground";
		// Centred on z = 200, this 1000-deep collider spans z = -300 to 700.
		Solid(ground, new Vector3(1000, 1, 1000));
		Solid(Make("Backdrop", null, new Vector3(0, 0, 300)), new Vector3(2000, 2000, 1));
		// The three launch points lie at the ground's depth, z = 200, at x = -20, 0 and 20.
		generation._generationPoints = new[] { Make("GenerationPoint1", null, new Vector3(-20, 2, 200)).transform,
			Make("GenerationPoint2", null, new Vector3(0, 4, 200)).transform, Make("GenerationPoint3", null, new Vector3(20, 2, 200)).transform };
		// AITarget is at the middle egg's position, (0, -3, 5).
		generation._aiTarget = Make("AITarget", null, new Vector3(0, -3, 5)).transform;
		generation._projectileVelocity = manager.AddComponent<ProjectileVelocity>();
		generation._aiList = new List<GameObject>();
		generation._targetList = new List<GameObject>();

		// Birds, parked behind the camera
		string[] birdNames = { "Red1", "Red2", "Yellow1", "Blue1", "Black1", "Black2" };
		// generation._ai and status._aiManager are parallel: index i is the same bird in both.
		generation._ai = new GameObject[birdNames.Length];
		status._aiManager = new AIManager[birdNames.Length];
		for (int i = 0; i < birdNames.Length; i++)
		{
			GameObject bird = Make(birdNames[i], null, new Vector3(0, 0, -100));
			bird.tag = "AI";
			bird.AddComponent<Rigidbody>().isKinematic = true;
			Solid(bird, new Vector3(3, 3, 3));
			bird.AddComponent<Renderer>();
			bird.AddComponent<AudioSource>().clip = Sound(birdNames[i] + "Call");
			AIManager ai = bird.AddComponent<AIManager>();
			ai._myAnimation = bird.AddComponent<Animation>();
			// Only Blue1 is FAST; every other bird is NORMAL.
			ai._typeOfAI = birdNames[i] == "Blue1" ? AIManager._aiType.FAST : AIManager._aiType.NORMAL;
			ai._myGenerationManager = generation;
			ai._scoreManager = score;
			// Every bird holds the same crackedEggs array.
			ai._CrackedEgg = crackedEggs;
			ai._diedAI = deadBird;
			ai._bodyParts = new Transform[0];
			generation._ai[i] = bird;
			status._aiManager[i] = ai;
		}

		// Levels: the first five on time alone, later ones also by score
		frequency._aiGenerationManager = generation;
		frequency._scoreManager = score;
		frequency._aiGenerationLevels = new AIGenerationTimeSets[7];
		// Level i+1 waits from 2 - 0.2i to 3 - 0.25i: Level1 is 2 to 3 and Level7 is 0.8 to 1.5.
		// The gap shrinks by 0.05 a level but stays at least 0.7, so the maximum never falls below
		// the minimum. Every level lasts 10.
		for (int i = 0; i < 7; i++)
			frequency._aiGenerationLevels[i] = new AIGenerationTimeSets { _name = "Level" + (i + 1), _minimumDelay = 2 - 0.2f * i, _maximumDelay = 3 - 0.25f * i, _duration = 10 };

		// Super flick and power-up pickups
		GameObject powerUps = Make("PowerUpsManager", null, Vector3.zero);
		PowerUpsCreationManager creation = powerUps.AddComponent<PowerUpsCreationManager>();
		creation._aiGenerationFrequency = frequency;
		creation._powerUpIcons = new[] { pickup };
		creation._generationPoints = new[] { Make("PowerUpPoint", powerUps, new Vector3(0, 2, 60)).transform };
		SuperFlickManager superFlick = Make("SuperFlick", powerUps, Vector3.zero).AddComponent<SuperFlickManager>();
		GameObject icon = Picture("SuperFlickIcon", powerUps, 0.06f, 0.1f, 64, 64);
		icon.AddComponent<PowerUpIconImanager>()._superFlickManager = superFlick;
		GUIText count = Text("SuperFlickCount", powerUps, 0.12f, 0.1f);
		// Both super-flick attempt icons are listed here and start hidden.
		superFlick._attemptsIcons = new[] { icon, count.gameObject };
		icon.SetActive(false);
		count.gameObject.SetActive(false);
		GameObject ring = Make("ProgressBar", powerUps, new Vector3(0, 0, -100));
		CircularProgressBar bar = ring.AddComponent<CircularProgressBar>();
		bar.lifeBar = ring.AddComponent<Renderer>();
		bar._fTotalDuration = 5;
		bar._superFlickManager = superFlick;
		superFlick._scoreManager = score;
		superFlick._powerUpFlick = powerUpFlick;
		superFlick._normalFlick = flick;
		superFlick._circularBar = bar;
		superFlick._progressBar = ring.transform;
		superFlick._trailManager = trailTest;
		score._superFlickManager = superFlick;

		// These two names form a path: the game-over screen looks up
		// "/SoundManager/BackGroungSound2". That lookup needs SoundManager at the root and both
		// objects active. Renaming either makes Find return null there.
		Make("BackGroungSound2", Make("SoundManager", null, Vector3.zero), Vector3.zero).AddComponent<AudioSource>().clip = Sound("MenuMusic");
		Make("INAPPPUCHASEMANAGER", null, Vector3.zero).AddComponent<Receiver>()._superFlickManager = superFlick;

		// HUD pieces
		GameObject fps = Text("FpsCounter", null, 0.9f, 0.04f).gameObject;
		fps.AddComponent<Fps>().guiTextFPS = fps.guiText;
		fps.AddComponent<FontSizeManager>();
		GameObject lifeBar = Make("LifeBar", null, new Vector3(0, 0, -100));
		lifeBar.AddComponent<Renderer>();
		lifeBar.AddComponent<LifeBar>();
		Make("Label", null, new Vector3(-10, 8, 30)).AddComponent<twoDprojection>();
		Make("QualityManager", null, Vector3.zero).AddComponent<QualityManager>();

		// Screens
		ScreenManager screens = Make("ScreenManager", null, Vector3.zero).AddComponent<ScreenManager>();
		Make("AdsManager", null, Vector3.zero).AddComponent<OnAdsPauseManager>()._screenManager = screens;
		status._aiGenerationManager = generation;
		status._aiLevelManager = frequency;
		status._screenManager = screens;
		status._scoreManager = score;
		status._superFlickManager = superFlick;
		AudioClip click = Sound("ButtonPress");

		GameObject home = Make("MyMainPage", null, Vector3.zero);
		MyHomeScreenManager homeManager = home.AddComponent<MyHomeScreenManager>();
		homeManager.buttonPressClip = click;
		homeManager.onGameStartClip = Sound("GameMusic");
		homeManager._mainMenuBG = Picture("Background", home, 0.5f, 0.5f, 960, 640).guiTexture;
		homeManager._iphone5BG = Art("iPhone5Background");
		Button("PlayButton", home, 0.5f, 0.7f);
		Settings(home, 0.45f);
		Text("BestScore", home, 0.5f, 0.9f).gameObject.AddComponent<MyHighScore>()._getHighScore = true;

		// The root and its button child are both named PauseButton, so a lookup by that bare name
		// may match either.
		GameObject inGame = Make("PauseButton", null, Vector3.zero);
		inGame.AddComponent<MyInGameElements>().buttonPressClip = click;
		Picture("PauseButton", inGame, 0.94f, 0.92f, 60, 60).AddComponent<GUIItem>();

		GameObject pause = Make("PauseScreen", null, Vector3.zero);
		pause.AddComponent<MyPauseScreen>().buttonPressClip = click;
		Button("ResumeButton", pause, 0.5f, 0.85f);
		Button("RestartButton", pause, 0.5f, 0.7f);
		Settings(pause, 0.5f);
		// PowerUpPurchase and TextTelknsLeft also appear on the game-over screen, so a lookup by
		// name alone can find the one on the other screen.
		Button("PowerUpPurchase", pause, 0.5f, 0.15f);
		Text("TextTelknsLeft", pause, 0.65f, 0.15f);

		// This order becomes screens._screens: home 0, in-game 1, pause 2, counters 3 to 6,
		// tutorials 7 and 8, game over 9, alpha 10, credits 11.
		List<GameObject> all = new List<GameObject> { home, inGame, pause };
		foreach (string step in new[] { "3", "2", "1", "Go" })
		{
			GameObject counter = Make("CounterScreen" + step, null, Vector3.zero);
			counter.AddComponent<CounterScreen>()._displayTime = 1;
			Picture("Counter" + step, counter, 0.5f, 0.5f, 120, 120);
			all.Add(counter);
		}

		GameObject tutorial1 = Make("TutorialPage1", null, Vector3.zero);
		tutorial1.AddComponent<TutorialPage1>();
		Button("NextPage", tutorial1, 0.8f, 0.15f);
		MyPingPongValue hint = Picture("SwipeHint", tutorial1, 0.5f, 0.5f, 300, 200).AddComponent<MyPingPongValue>();
		hint.changeSpeed = 0.02f;
		hint.minAlpha = 0.2f;
		hint.maxAlpha = 1;
		GameObject tutorial2 = Make("TutorialPage2", null, Vector3.zero);
		tutorial2.AddComponent<TutorialPage2>()._gamePlayMusic = Sound("GameMusic");
		Button("StartGame", tutorial2, 0.8f, 0.15f);

		GameObject gameOver = Make("GameOverScreen2", null, Vector3.zero);
		MyGameOverScreen gameOverManager = gameOver.AddComponent<MyGameOverScreen>();
		// Find only sees objects already built, so this must come after the sound manager is made.
		gameOverManager.gamemusic = GameObject.Find("/SoundManager/BackGroungSound2").audio;
		gameOverManager.buttonPressClip = click;
		gameOverManager.onGameStartClip = Sound("GameMusic");
		gameOverManager.onGameOverSound = Sound("GameOver");
		GameOverSoundManager gameOverSound = gameOver.AddComponent<GameOverSoundManager>();
		gameOverSound._gameOverSound = Sound("GameOver");
		gameOverSound.delay = 1;
		Text("FinalScore", gameOver, 0.5f, 0.85f).gameObject.AddComponent<MyHighScore>();
		Button("PlayAgain", gameOver, 0.5f, 0.7f);
		Settings(gameOver, 0.5f);
		Button("PowerUpPurchase", gameOver, 0.5f, 0.15f);
		Text("TextTelknsLeft", gameOver, 0.65f, 0.15f);

		GameObject alpha = Make("AlphaBg", null, Vector3.zero);
		alpha.AddComponent<MyAlphaBg>();
		Button("MenuItem1", alpha, 0.5f, 0.6f);
		Button("MenuItem2", alpha, 0.5f, 0.4f);
		GameObject credits = Make("CreditsScreen", null, Vector3.zero);
		credits.AddComponent<MyCreditsScreen>();
		Button("Back", credits, 0.5f, 0.2f);

		all.AddRange(new[] { tutorial1, tutorial2, gameOver, alpha, credits });
		foreach (GameObject screen in all) Prefab(screen);
		screens._screens = all.ToArray();
	}
}
