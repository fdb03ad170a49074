/*
 * Covers the race scene flow: picking the level from LevelNo, the name slide and countdown, the
 * timer, the gear and pedal controls, pause, completion and failure screens, and the rate prompt.
 * Tests load scene 2 with a level and drive GameController, Timer and GameComplete through
 * messages. They read results from UI texts, PlayerPrefs, Time.timeScale and Constants flags. The
 * start takes under 8.2 s of game time, so tests wait that long before actions that are refused
 * until the start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
	[Fact]
	public void RaceStartsAfterTheNameSlideAndTheCountdownWhichDoesNotRunAgain()
	{
		Load(2, 4);
		// LevelNo 4 activates only that level's objects, including EnemyBike2, and picks the l4
		// name sprite.
		Assert.True(Active("Level4") && Active("EnemyBike2"));
		Assert.False(Active("Level3"));
		Assert.Equal("l4", Get<Image>("Names").sprite.name);
		Run("wait 6.5");
		Assert.True(Active("1"));
		Assert.False(Constants.gameStart);
		// At 6.5 s the countdown is still on "1", and enemies stay at z 0 until gameStart is set.
		Assert.Equal(0, Find("EnemyBike").transform.position.z);
		Run("wait 1.7");
		Assert.True(Constants.gameStart);
		Assert.False(Active("Go"));
		Assert.Equal(1, Get<BikeControl>("Bike").accel);
		Assert.True(Find("EnemyBike").transform.position.z > 0);
		Assert.True(Get<BikeCamera>("Main Camera").distance < 4);
		// Setting timeScale after the start and waiting 2 s checks that the countdown does not run
		// again and reset it to 1.
		Time.timeScale = 0.5f;
		Run("wait 2");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void TimerCountsDownShowsOneMinuteAndTimesUpOnce()
	{
		Load(2, 1);
		var timer = Get<Timer>("Timer");
		Run("wait 0.5");
		Assert.Equal("09:58", Get<Text>("Timer").text);
		// With min 1 and sec 2, 1.5 s leaves sec 0.5, shown as 01:00. One more second takes sec
		// below zero, so it borrows a minute and shows 00:59.
		timer.min = 1;
		timer.sec = 2;
		Run("wait 1.5");
		Assert.Equal("01:00", Get<Text>("Timer").text);
		Run("wait 1");
		Assert.Equal("00:59", Get<Text>("Timer").text);
		timer.sec = 30.5f;
		// SetTime adds seconds: 30.5 + 5 = 35.5 shows 00:35, then 35.5 + 30 = 65.5 carries into
		// the minutes as 01:05.
		Run("send Timer SetTime 5");
		Assert.Equal("00:35", Get<Text>("Timer").text);
		Run("send Timer SetTime 30");
		Assert.Equal("01:05", Get<Text>("Timer").text);
		timer.min = 0;
		timer.sec = 1.5f;
		// The last 1.5 s runs out within 3 s. Splitting on "time up" gives 2 pieces, so the
		// time-up path ran exactly once.
		Run("wait 3");
		Assert.True(Active("TimeUp"));
		Assert.Equal("00:00", Get<Text>("FinalTime").text);
		Assert.Equal("0", Get<Text>("Score").text);
		Assert.Equal(2, Output.Split("time up").Length);
	}

	[Fact]
	public void GearsCycleAndIgnoreOutOfOrderPresses()
	{
		Load(2, 1);
		// From the start, GearForward brings up all three buttons. The later sequence must end
		// with GearUp shown and GearDown hidden.
		Run("send GameController GearForward");
		Assert.True(Active("GearUp") && Active("GearDown") && Active("GearNeutral"));
		foreach (var gear in new[] { "GearBack", "GearNeutral", "GearForward", "GearBack" }) Run("send GameController " + gear);
		Assert.True(Active("GearUp"));
		Assert.False(Active("GearDown"));
	}

	[Fact]
	public void PedalsHeadlightsAndHornReachTheBike()
	{
		Load(2, 1);
		var bike = Get<BikeControl>("Bike");
		Run("send GameController ApplyBreak");
		Assert.True(bike.brake);
		Run("send GameController RemoveBreak");
		Assert.False(bike.brake);
		Run("send GameController AccelerationStart");
		Assert.Equal(1, bike.accel);
		Run("send GameController AccelerationStop");
		Assert.Equal(0, bike.accel);
		Run("send GameController ReverseStart");
		Assert.Equal(-1, bike.accel);
		Run("send GameController ReverseStop");
		Assert.Equal(0, bike.accel);
		// The lights start on, so the first toggle turns them off.
		Run("send GameController Headlights");
		Assert.False(Active("FrontLights"));
		Run("send GameController Headlights");
		Assert.True(Active("FrontLights"));
		Run("send GameController hornclicked");
		Assert.Contains("SoundManager: one shot horn", Output);
	}

	[Fact]
	public void ResetFlagsTheCrashOnlyAfterTheStart()
	{
		Load(2, 1);
		// Before the start ResetBike does not flag a crash; after it, both the bike and
		// Constants.BikeCrash record one.
		Run("send GameController ResetBike");
		Assert.False(Get<BikeControl>("Bike").crash);
		Run("wait 8.2");
		Run("send GameController ResetBike");
		Assert.True(Get<BikeControl>("Bike").crash && Constants.BikeCrash);
	}

	[Fact]
	public void PauseIsRefusedBeforeTheStartAndTheSecondPauseLeadsToTheRatePrompt()
	{
		Load(2, 1);
		// Pausing before the start is ignored.
		Run("send GameController pausebtnClicked");
		Assert.False(Active("PauseDialog"));
		Run("wait 8.2");
		Run("send GameController pausebtnClicked");
		Assert.True(Active("PauseDialog") && Constants.gamePause);
		Assert.Equal(0, Time.timeScale);
		Run("send GameController ResumebtnClicked");
		Assert.Equal(1, Time.timeScale);
		Run("send GameController pausebtnClicked");
		Run("send GameController PauseRestartbtnClicked");
		Assert.Equal(1, Time.timeScale);
		// Three pieces mean scene 2 was loaded twice: the initial load and the restart from pause.
		Assert.Equal(3, Output.Split("scene 2 loaded").Length);
		// The first MainMenu click after two pauses shows RateUsDialog and stays in scene 2; the
		// second click leaves for scene 0.
		Run("send GameController MainMenubtnClicked");
		Assert.True(Active("RateUsDialog"));
		Assert.Equal(2, Application.loadedLevel);
		Run("send GameController MainMenubtnClicked");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NextLevelReloadsTheRaceWithTheNextLevel()
	{
		Load(2, 4);
		Run("send GameComplete LevelComp");
		Run("send GameController NextLevelBtnClicked");
		// The 0.1 s wait lets the reloaded race pick level 5 and activate its objects.
		Run("wait 0.1");
		Assert.True(Active("Level5"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteScoresTheTimeLeftAndUnlocksOneLevelOnce()
	{
		PlayerPrefs.SetInt("UnLockedLevels", 3);
		Load(2, 3);
		var timer = Get<Timer>("Timer");
		timer.min = 1;
		timer.sec = 30.5f;
		// Completing twice must unlock only one more level, 3 to 4. With 1:30.5 left the score is
		// 360, and the game stops at timeScale 0.
		Run("send GameComplete LevelComp");
		Run("send GameComplete LevelComp");
		Assert.Equal("360", Get<Text>("Score").text);
		Assert.True(Active("LevelComplete") && Active("Next"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("UnLockedLevels"));
		Assert.Equal(4, PlayerPrefs.GetInt("LevelNo"));
		// Restart after completion replays level 3, even though LevelNo now reads 4.
		Run("send GameController RestartbtnClicked");
		Run("wait 0.1");
		Assert.True(Active("Level3"));
	}

	[Fact]
	public void LastLevelHidesNextAndKeepsTheCountersAtTen()
	{
		// Level 10 is the last: Next stays hidden and neither counter goes past 10.
		PlayerPrefs.SetInt("UnLockedLevels", 10);
		Load(2, 10);
		Run("send GameComplete LevelComp");
		Assert.False(Active("Next"));
		Assert.Equal(10, PlayerPrefs.GetInt("UnLockedLevels"));
		Assert.Equal(10, PlayerPrefs.GetInt("LevelNo"));
	}

	[Fact]
	public void LevelFailShowsItsScreenWithScoreZero()
	{
		Load(2, 2);
		Run("send GameComplete LevelFail");
		Assert.True(Active("LevelFail"));
		Assert.Equal("0", Get<Text>("Score").text);
	}

	[Fact]
	public void RatePromptOpensTheStorePageOrDismisses()
	{
		foreach (var choice in new[] { "ILikeIt", "Dismise" })
		{
			// With rateuscounter at 2, the first MainMenu click opens the prompt, as it does after
			// two pauses.
			Constants.rateuscounter = 2;
			Load(2, 1);
			Run("send GameController MainMenubtnClicked");
			Run("send RateUsDialog " + choice);
			Assert.Equal(0, Application.loadedLevel);
		}
		// Across both runs only ILikeIt opens the store page, so exactly one details link appears;
		// both choices still leave for scene 0.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "open URL .*details\\?id="));
	}
}
