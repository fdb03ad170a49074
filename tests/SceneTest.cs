using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the example's build list and commands, from cleared PlayerPrefs,
// timeScale 1 and no race state left by another test.
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(output);
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Constants.gameStart = Constants.gamePause = Constants.BikeCrash = Constants.wrongwaycheck = false;
		Constants.rateuscounter = 0;
	}

	protected string Output => output.ToString();

	// Loads a scene and runs its first frame, so that its scripts have started.
	protected static void Load(int scene, int levelNo = 0)
	{
		if (levelNo > 0) PlayerPrefs.SetInt("LevelNo", levelNo);
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	// Loads the race on a level and runs the name slide and the countdown.
	protected static void StartRace(int level)
	{
		Load(2, level);
		Run("wait 8.2");
	}

	protected static void Run(string line) => Host.Exec(line);

	protected static GameObject Find(string name) => Engine.Objects.Single(g => g.name == name);

	protected static T Get<T>(string name) => Find(name).GetComponent<T>();

	protected static bool Active(string name) => Find(name).activeInHierarchy;
}
