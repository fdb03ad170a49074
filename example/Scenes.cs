// The engine's part that Unity's scene files play: the build list (0 splash, 1 level select, 2 race,
// 3 main menu), each scene's objects named as the scripts look them up, and their inspector fields.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
	/// <summary>
	/// Clearing first stops a second call from appending; list order is the build index that
	/// LoadLevel uses.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes.Clear();
		Engine.Scenes.AddRange(new System.Action[] { Splash, LevelSelect, Race, MainMenu });
	}

	/// <summary>
	/// Parenting comes before SetActive, so activeInHierarchy already counts the parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Scene builders run inside Engine.Load, which suppresses Wake, so fields assigned after this
	/// returns are in place before Awake, which Load runs on all objects once the builder returns.
	/// </summary>
	static T Make<T>(string name, GameObject parent = null, bool active = true, string tag = "Untagged") where T : Component, new() =>
		Make(name, parent, active, tag).AddComponent<T>();

	/// <summary>
	/// source1 carries the music clip; every public AudioClip field then gets a clip named after
	/// the field, so the log shows which clip was played.
	/// </summary>
	static SoundManager Sound(string name)
	{
		var sound = Make<SoundManager>(name);
		sound.source = sound.gameObject.AddComponent<AudioSource>();
		sound.source1 = sound.gameObject.AddComponent<AudioSource>();
		sound.source1.clip = new AudioClip { name = "music" };
		foreach (var f in typeof(SoundManager).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(sound, new AudioClip { name = f.Name });
		return sound;
	}

	static void Splash() => Make<SplashScreenScript>("Splash");

	static void MainMenu()
	{
		var menu = Make<MainMenuScript>("MainMenu");
		menu.sound1 = Sound("Game play Sound");
		menu.playbtn = Make("Play");
		menu.rateusbtn = Make("Rate");
		menu.morefun = Make("More fun");
	}

	// Level picture n stands at screen point (100n - 50, 300).
	static void LevelSelect()
	{
		var sound = Sound("Game play Sound");
		// Tagged MainCamera so Camera.main finds it; at the origin, a tap at (x, y) casts a ray
		// from (x, y, 0) along +z.
		Make<Camera>("Main Camera", tag: "MainCamera");
		var grid = Make<UI_LevelManager_Templete1>("LevelGrid");
		grid.sound1 = sound;
		grid.lockedPanel = Make("LockedPanel", active: false);
		grid.levelNumbers = new GameObject[10];
		grid.NormalImages = new Sprite[10];
		grid.PressedImages = new Sprite[10];
		var select = Make<LevelSelectionSceneScript>("LevelSelect");
		select.gameObject.AddComponent<AudioSource>();
		select.sound_touch = new AudioClip { name = "touch" };
		select.levelLockedDialogue = Make("LevelLockedDialogue", active: false);
		select.loading = Make("Loading", active: false);
		select.Backbutton = Make("Back");
		select.LevelPictures = new GameObject[10];
		select.Locks = new GameObject[10];
		var buttons = Make("Buttons");
		for (int i = 0; i < 10; i++)
		{
			// Buttons are named Level1 to Level10 from the 0-based i, and each gets a LockOverlay
			// child.
			var button = Make<Image>("Level" + (i + 1), buttons);
			// One Sprite serves as both the Image's sprite and NormalImages[i].
			button.sprite = grid.NormalImages[i] = new Sprite { name = "normal" + (i + 1) };
			grid.PressedImages[i] = new Sprite { name = "pressed" + (i + 1) };
			Make("LockOverlay" + (i + 1), button.gameObject);
			grid.levelNumbers[i] = button.gameObject;
			var picture = Make<BoxCollider>("Picture" + (i + 1));
			picture.size = new Vector3(80, 80, 1);
			// Each box is 80 wide around x = 100i + 50 and y = 300, with z from 9.5 to 10.5: taps
			// with x from 10 to 90 and y from 260 to 340 hit Picture1, and x from 110 to 190 hits
			// Picture2.
			picture.transform.position = new Vector3(100 * i + 50, 300, 10);
			select.LevelPictures[i] = picture.gameObject;
			select.Locks[i] = Make("Lock" + (i + 1), active: false);
		}
	}

	static void Race()
	{
		var manager = Make<LevelManager>("LevelManager");
		// Level1 to Level10 sit under LevelManager, all inactive until one is activated.
		for (int i = 1; i <= 10; i++) Make("Level" + i, manager.gameObject, false);
		var bike = Make<BikeControl>("Bike", tag: "Maincar");
		bike.gameObject.AddComponent<Rigidbody>();
		bike.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "engine" };
		bike.gameObject.AddComponent<BoxCollider>();
		Make("FrontLights", bike.gameObject);
		manager.bike = bike;
		manager.EnemyBike = Make<hoMove>("EnemyBike").gameObject;
		manager.EnemyBike1 = Make<hoMove>("EnemyBike1").gameObject;
		manager.EnemyBike2 = Make<hoMove>("EnemyBike2").gameObject;
		// BikeCamera and Camera share the MainCamera-tagged object, so Camera.main resolves to it;
		// the follow camera below is untagged.
		var camera = Make<BikeCamera>("Main Camera", tag: "MainCamera");
		camera.gameObject.AddComponent<Camera>();
		camera.distance = 8;
		manager.maincam = camera.gameObject;
		var follow = Make<SmoothFollow>("Follow Camera");
		follow.gameObject.AddComponent<Camera>();
		follow.target = bike.transform;
		follow.distance = 40;
		manager.StartCount = Make("StartCount");
		// Countdown children are 3, 2, 1 and Go, and only 3 starts active.
		foreach (var n in new[] { "3", "2", "1", "Go" }) Make(n, manager.StartCount, n == "3");
		manager.names = Make<Image>("Names").gameObject;
		manager.objectivedialoge = Make<Animation>("ObjectiveDialoge").gameObject;
		var sound = Sound("SoundManager");
		Sound("Game play Sound");

		var game = Make<GameController>("GameController");
		game.BikeScript = bike;
		game.sound1 = sound;
		game.pausedialog = Make("PauseDialog", active: false);
		// Inactive, so RateUsScript gets neither Awake nor Start until the dialog is shown;
		// GameController and the script itself both point at this object.
		var rate = Make<RateUsScript>("RateUsDialog", active: false);
		game.rateusdialoge = rate.rateusdialoge = rate.gameObject;
		game.stopdialoge = Make("StopDialog", active: false);
		game.liftFromtrain = Make("LiftFromTrainDialog", active: false);
		game.liftFromStation = Make("LiftFromStationDialog", active: false);
		game.ObjectiveDialoge = manager.objectivedialoge;
		game.gearup = Make("GearUp");
		game.geardown = Make("GearDown");
		game.gearNeutral = Make("GearNeutral");
		game.horn = Make("Horn");

		var complete = Make<GameCompleteScript>("GameComplete");
		complete.levelcomp = Make("LevelComplete", active: false);
		// Next sits under the inactive LevelComplete, so it stays inactive in the hierarchy until
		// LevelComplete is activated.
		complete.NextBtn = Make("Next", complete.levelcomp);
		complete.levelfail = Make("LevelFail", active: false);
		complete.timeup = Make("TimeUp", active: false);
		complete.warning = Make("Warning", active: false);
		complete.warningdialoge1 = Make("WarningDialog", active: false);
		var timer = Make<Timer>("Timer");
		timer.gameObject.AddComponent<Text>();
		// Timer and its Text share one object, which is both Timer.text and GameComplete.timer;
		// Timer and GameComplete also reference each other.
		timer.text = complete.timer = timer.gameObject;
		timer.gamecompscript = complete;
		complete.time = timer;
		complete.timerTextFinal = Make<Text>("FinalTime", active: false).gameObject;
		complete.score = Make<Text>("Score", active: false).gameObject;
		complete.sound1 = sound;
		complete.playerBike = bike.gameObject;

		// TutorialScript lives on the bike itself, so a send to Bike reaches it as well as
		// BikeControl, each behaviour that declares the method being called.
		var tutorial = bike.gameObject.AddComponent<TutorialScript>();
		tutorial.coinspotlight = Make<Light>("CoinSpotlight");
		tutorial.directionalright = Make<Light>("DirectionalRight");
		tutorial.coinpickDialoge = Make("CoinPickDialog", active: false);
		tutorial.shootDrumDialoge = Make("ShootDrumDialog", active: false);
		tutorial.shootbikersDialoge = Make("ShootBikersDialog", active: false);
		tutorial.bikecam = camera;
		tutorial.target = follow;
		tutorial.maincam = camera.gameObject;
		tutorial.seccam = follow.gameObject;
		tutorial.controls = Make("Controls");
		tutorial.technometer = Make("Technometer");
		tutorial.nitrobar = Make("NitroBar");
		tutorial.coin = Make("Coin");
		tutorial.drumPos = Make("DrumPos");
		tutorial.enemybike = manager.EnemyBike;
		// These are tagged boxes without scripts; named as the argument of send, they arrive as
		// their collider or as a Collision, whichever the receiving method takes.
		Make<BoxCollider>("CoinTrigger", tag: "cointut");
		Make<BoxCollider>("DrumTrigger", tag: "drumtut");

		var road = Make<WrongWayDetector>("Road");
		road.gameObject.AddComponent<BoxCollider>();
		road.wrongway = Make("WrongWay", active: false);
		var stone = Make<stoneDestructor>("Stone");
		// A unit square in the z = 0 plane: four corners, triangles 0-1-2 and 0-2-3, and a normal
		// and UV per corner.
		stone.gameObject.AddComponent<MeshFilter>().mesh = new Mesh
		{
			vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) },
			normals = new[] { Vector3.forward, Vector3.forward, Vector3.forward, Vector3.forward },
			uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) },
			triangles = new[] { 0, 1, 2, 0, 2, 3 },
		};
		stone.gameObject.AddComponent<MeshRenderer>().material = new Material { name = "stone" };
		Make<BoxCollider>("Bullet", tag: "bullet");
		Make<cudedropscript>("Hurdle").gameObject.AddComponent<Rigidbody>().isKinematic = true;
		var chaser = Make<nevmeshtarget>("Chaser");
		chaser.gameObject.AddComponent<NavMeshAgent>();
		chaser.gameObject.AddComponent<BoxCollider>();
		// Euler(0, 180, 0) gives (0, 1, 0, about 0), which turns forward (0, 0, 1) into (0, 0,
		// -1), so the chaser faces along -z.
		chaser.transform.rotation = Quaternion.Euler(0, 180, 0);
		chaser.target = bike.gameObject;
		var tapHere = Make<Image>("TapHere");
		// The fader's taphere points at the Image on its own object.
		tapHere.gameObject.AddComponent<ImageFadeInOut>().taphere = tapHere;
		Make<InternalCamScript>("InternalCam");
	}
}
