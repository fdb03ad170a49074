/*
 * Checks single race objects one at a time: the tutorial coin trigger, the wrong-way sign, the
 * stone, the hurdle, the chaser, the tap hint and the sound manager. Most tests load the race with
 * Load(2, n), call a handler by message with the other object's name, and advance game time with
 * wait commands. Time.timeScale and the Constants flags are shared statics that SceneTest resets
 * before each test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class RaceObjectTests : SceneTest
{
	[Fact]
	public void TutorialCoinTriggerStopsTheBikeShowsItsDialogueAndRestores()
	{
		// StartRace runs the name slide and countdown first, so the bike is already racing when it
		// hits the trigger.
		StartRace(1);
		var bike = Get<BikeControl>("Bike");
		Run("send Bike OnTriggerEnter CoinTrigger");
		Assert.False(Active("Controls") || Active("Technometer") || Active("NitroBar"));
		Assert.False(bike.enabled);
		Assert.True(Get<Rigidbody>("Bike").isKinematic);
		// The trigger is destroyed on its first hit, so the tutorial cannot start twice.
		Assert.DoesNotContain(Engine.Objects, g => g.name == "CoinTrigger");
		Run("wait 1.2");
		// After 1.2 s the game runs at half speed and the follow camera replaces the main camera,
		// aimed at the coin.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(Active("Main Camera"));
		Assert.Equal("Coin", Get<SmoothFollow>("Follow Camera").target.name);
		// After 13 s the dialog is up. After 4 more it is gone and everything is restored:
		// timeScale 1, accel 1, a non-kinematic body and follow distance 40.
		Run("wait 13");
		Assert.True(Active("CoinPickDialog"));
		Run("wait 4");
		Assert.False(Active("CoinPickDialog"));
		Assert.True(Active("Controls") && Active("Main Camera"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(bike.enabled && bike.accel == 1 && !Get<Rigidbody>("Bike").isKinematic);
		Assert.Equal(40, Get<SmoothFollow>("Follow Camera").distance);
	}

	[Fact]
	public void TutorialTriggerDoesNothingOnAnotherLevel()
	{
		// On level 2 the trigger handler changes nothing, and CoinTrigger stays in the scene.
		Load(2, 2);
		Run("send Bike OnTriggerEnter CoinTrigger");
		Assert.True(Active("Controls") && Active("CoinTrigger"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void WrongWaySignShowsWhileTheBikeFacesAgainstTheRoad()
	{
		Load(2, 1);
		// A 180 degree turn faces against the road and shows the sign, while 45 degrees counts as
		// going along it and hides the sign again.
		Find("Bike").transform.rotation = Quaternion.Euler(0, 180, 0);
		Run("send Road OnTriggerStay Bike");
		Assert.True(Active("WrongWay") && Constants.wrongwaycheck);
		Find("Bike").transform.rotation = Quaternion.Euler(0, 45, 0);
		Run("send Road OnTriggerStay Bike");
		Assert.False(Active("WrongWay") || Constants.wrongwaycheck);
	}

	[Fact]
	public void BulletSplitsTheStoneIntoOnePiecePerTriangleAndRemovesIt()
	{
		Load(2, 1);
		// Hitting a Hurdle leaves the stone whole; only a Bullet splits it. Here that gives two
		// Triangle pieces, one per mesh triangle, plus a slowdown to 0.2.
		Run("send Stone OnCollisionEnter Hurdle");
		Assert.True(Get<MeshRenderer>("Stone").enabled);
		Run("send Stone OnCollisionEnter Bullet");
		Assert.Equal(2, Engine.Objects.Count(g => g.name.StartsWith("Triangle")));
		Assert.False(Get<MeshRenderer>("Stone").enabled);
		Assert.Equal(0.2f, Time.timeScale);
		Run("wait 4.2");
		Assert.DoesNotContain(Engine.Objects, g => g.name == "Stone");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HurdleFallsOnceItsDelayAfterAHitHasPassed()
	{
		Load(2, 1);
		Run("send Hurdle OnCollisionEnter Bike");
		// The hurdle's fall delay lies between 3.5 and 3.8 s after the hit.
		Run("wait 3.5");
		Assert.True(Get<Rigidbody>("Hurdle").isKinematic);
		Run("wait 0.3");
		Assert.False(Get<Rigidbody>("Hurdle").isKinematic);
	}

	[Fact]
	public void ChaserHeadsForItsTarget()
	{
		Load(2, 1);
		Find("Bike").transform.position = new Vector3(3, 0, 7);
		// A 0.02 s step is enough for the chaser to set its destination to the bike's new
		// position, z 7.
		Run("wait 0.02");
		Assert.Equal(7, Get<NavMeshAgent>("Chaser").destination.z);
	}

	[Fact]
	public void TapHereFadesInAndOut()
	{
		Load(2, 1);
		Run("wait 1");
		// Alpha rises from faint to full over about 2.3 s and then starts falling again.
		Assert.InRange(Get<Image>("TapHere").color.a, 0.2f, 0.8f);
		Run("wait 1.3");
		Assert.Equal(1, Get<Image>("TapHere").color.a);
		Run("wait 1");
		Assert.True(Get<Image>("TapHere").color.a < 1);
	}

	[Fact]
	public void SoundEffectsPlayOnTheEffectSourceAndTheMusicStopsAlone()
	{
		Load(3);
		Run("send \"Game play Sound\" BlastSoundPlay");
		Assert.Contains("Game play Sound: one shot BlastSound", Output);
		Run("send \"Game play Sound\" drillSoundPlay");
		// The drill sound is set as the effect source's clip and played, unlike the blast, which
		// plays as a one shot. Stopping the music must not stop it.
		Assert.Equal("drillSound", Get<SoundManager>("Game play Sound").source.clip.name);
		Assert.Contains("Game play Sound: play drillSound", Output);
		Run("send \"Game play Sound\" stopbackgroundmusic");
		Assert.Contains("Game play Sound: stop music", Output);
		Assert.DoesNotContain("stop drillSound", Output);
	}
}
