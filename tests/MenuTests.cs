/*
 * Drives the menu scenes through the command runner in SceneTest. Each test loads a scene by build
 * index, sends messages or screen taps, and waits in game seconds. It then checks which scene is
 * loaded, the PlayerPrefs counters and which objects are active. The asserts show scene 0 as the
 * splash, 3 as the main menu, 1 as the level select and 2 as the race.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void SplashOpensTheMainMenuAfterOneAndAHalfSeconds()
	{
		Load(0);
		// Waiting 1.4 s stays just under the 1.5 s splash delay, so scene 0 must still be loaded;
		// the extra 0.2 s then crosses it.
		Run("wait 1.4");
		Assert.Equal(0, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuOpensTheStorePagesAndTheLevelSelect()
	{
		Load(3);
		Run("send MainMenu RateBtnClicked");
		Run("send MainMenu MorefunBtnClicked");
		// Output holds everything written to the console, which SceneTest redirects, so the two
		// store links appear there as text built from the app identifier and company name.
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=" + Application.identifier, Output);
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=" + Application.companyName, Output);
		Run("send MainMenu PlayBtnClicked");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelGridUnlocksTheFirstLevelAndRefusesLockedOnes()
	{
		Load(1);
		// PlayerPrefs start empty, so the grid itself must seed both LevelNo and UnLockedLevels to
		// 1 when it starts.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnLockedLevels"));
		Assert.False(Active("LockOverlay1"));
		Assert.True(Active("LockOverlay2"));
		// Level 2 is locked here, so the request shows LockedPanel and leaves scene 1 loaded.
		Run("send LevelGrid GetlevelSetImage Level2");
		Assert.True(Active("LockedPanel"));
		Assert.Equal(1, Application.loadedLevel);
		Run("send LevelGrid OnOK");
		Assert.False(Active("LockedPanel"));
	}

	[Fact]
	public void LevelGridLoadsAnUnlockedLevel()
	{
		// This is set before Load so the grid reads three unlocked levels as it starts.
		PlayerPrefs.SetInt("UnLockedLevels", 3);
		Load(1);
		Run("send LevelGrid GetlevelSetImage Level3");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelGridBackLoadsSceneZeroAndPlayLoadsTheRace()
	{
		Load(1);
		Run("send LevelGrid OnBack");
		Assert.Equal(0, Application.loadedLevel);
		Load(1);
		Run("send LevelGrid OnPlay");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelPicturesLockFromUnlockedLevelsAndLoadTheRaceOnTap()
	{
		PlayerPrefs.SetInt("UnLockedLevels", 3);
		Load(1);
		Assert.False(Active("Lock3"));
		Assert.True(Active("Lock4") && Active("Lock10"));
		// The tap at x 350 must not leave the grid, while the tap at x 250 selects level 3 and
		// loads the race.
		Run("tap 350 300");
		Assert.Equal(1, Application.loadedLevel);
		Run("tap 250 300");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonLoadsTheRaceWithItsLevelAndBackLeavesAfterHalfASecond()
	{
		Load(1);
		Run("send LevelSelect levelFiveClick");
		Assert.Equal(5, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(2, Application.loadedLevel);
		Load(1);
		Run("send LevelSelect BackBtnClick");
		// Back leaves after half a second: at 0.4 s scene 1 is still loaded, and by 0.6 s scene 0
		// is.
		Run("wait 0.4");
		Assert.Equal(1, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(0, Application.loadedLevel);
	}
}
