/*
 * Integration tests for the race itself, driving scenes through Play's command runner and reading
 * prefs, UI fill and text, tagged object counts and component state. They cover start-up, movement
 * and the camera, lane changes, lap counting and completion, damage, crash and revive, giving up,
 * fuel, pickups and pickup placement per lap. Drive and Hits wrap the common steps, and Car and
 * Walker read the player's collision and path-following components after each scene load.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests
{
	static CollisionDetectorCS Car => Play.Get<CollisionDetectorCS>("PlayerCar");
	static hoMove Walker => Play.Get<hoMove>("Walker");
	/// <summary>
	/// Counts active objects with the tag, so picked-up or removed items drop out of the total.
	/// </summary>
	static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	/// <summary>Starts a race with sound on and drives past the 3 s start-up.</summary>
	static void Drive(string level = "Level1", params string[] prefs)
	{
		// SOUND=1 is appended after any caller prefs, so voice and effect objects are created in
		// every driven race.
		Play.Start(level, prefs.Append("SOUND=1").ToArray());
		Play.Run("wait 3.1");
	}

	static void Hits(int count)
	{
		// Each hit gets 0.05 s so the scene processes it before the next one.
		for (int i = 0; i < count; i++) Play.Run("hit Opponent", "wait 0.05");
	}

	[Fact]
	public void RaceStartsOnThePlayScreenWithStartUpVoicesAndTheLevelsRockets()
	{
		// Level1 overrides the stored rocket count to 5 and clears CURRENT_CASH at load.
		Play.Start("Level1", "CURRENT_CASH=55", "SOUND=1", "RocketRemain=9");
		Play.Run("wait 0.5");
		Assert.True(Play.Active("PlayScreenObjects"));
		Assert.False(Play.Active("PauseScreenObjects") || Play.Active("LevelCompleteObjects") || Play.Active("LevelFailedObjects")
			|| Play.Active("ReviveObjects") || Play.Active("InAppObjects"));
		Assert.Equal(0, Play.Pref("CURRENT_CASH"));
		Assert.Equal(5, Play.Pref("RocketRemain"));
		Assert.True(Play.Printed("Heyzap started"));
		Assert.Equal(1, Play.Pref("Playing_Start_Up_Animation"));
		Assert.True(Play.Active("GetReadyAudio"));
		// GetReadyAudio gives way to LetsStartAudio by 2.6 s; the start-up flag clears by 3.1 s
		// and the voice is gone by 5.1 s.
		Play.Run("wait 2.1");
		Assert.True(Play.Active("LetsStartAudio"));
		Assert.False(Play.Active("GetReadyAudio"));
		Play.Run("wait 0.5");
		Assert.Equal(0, Play.Pref("Playing_Start_Up_Animation"));
		Play.Run("wait 2");
		Assert.False(Play.Active("LetsStartAudio"));

		// Each level sets its own rocket stock: Level2 forces 1, while Level4 keeps the stored 9.
		Play.Start("Level2", "RocketRemain=9");
		Play.Run("wait 0.05");
		Assert.Equal(1, Play.Pref("RocketRemain"));
		Play.Start("Level4", "RocketRemain=9");
		Play.Run("wait 0.05");
		Assert.Equal(9, Play.Pref("RocketRemain"));
	}

	[Fact]
	public void CarDrivesTheLoopWithCappedSpeedTextDustAndTheCameraFollowingLaneAndTurns()
	{
		Drive();
		// Positions are compared as strings so rounding to two decimals hides tiny float
		// differences.
		Assert.Equal(Walker.transform.position.ToString(), Host.Find("PlayerCar").transform.position.ToString());
		Assert.False(Play.Active("TurningSkidMarks"));
		Assert.Equal("180MPH", Play.Text("SpeedText"));
		Assert.Equal(1.8f, Play.Get<ParticleSystem>("Dust").startSize, 3);

		// Raising the path speed to 100 shows 200MPH and grows the dust to its cap of 2; speed 200
		// shows 380MPH while the dust stays at 2.
		Walker.speed = 100;
		Play.Run("touch Began 1000 300", "wait 1.2");
		Assert.Equal("200MPH", Play.Text("SpeedText"));
		Assert.Equal(2, Play.Get<ParticleSystem>("Dust").startSize, 3);
		Assert.InRange(Host.Find("InnerCube").transform.localPosition.x, 5, 10);
		Assert.InRange(Host.Find("InnerCube").transform.localEulerAngles.y, 5, 10);
		Assert.True(Play.Active("TurningSkidMarks") && Play.Active("TurningSkidSound") && Play.Active("TurningSkidSound2"));

		Walker.speed = 200;
		Play.Run("wait 0.1");
		Assert.Equal("380MPH", Play.Text("SpeedText"));
		Assert.Equal(2, Play.Get<ParticleSystem>("Dust").startSize, 3);
		Play.Run("wait 2");
		// About 2 s without a lane change, the inner cube turns back to within half a degree of
		// straight and the skid effects switch off.
		Assert.InRange(Host.Find("InnerCube").transform.localEulerAngles.y, 0, 0.5f);
		Assert.False(Play.Active("TurningSkidMarks") || Play.Active("TurningSkidSound") || Play.Active("TurningSkidSound2"));
	}

	[Fact]
	public void TouchChangesLaneWithClipsThatSpeedUpWithTimeAndLaps()
	{
		Play.Start("Level1");
		var clips = Host.Find("PlayerCarRoot").GetComponent<Animation>();
		var driver = Play.Get<PlayerCarAI_CS>("PlayerCarRoot");
		// A touch at x 1000 moves right, x 100 moves left; lanes run from -1 to 1 and a touch
		// beyond the edge lane is ignored.
		Play.Run("touch Began 1000 300", "wait 0.05");
		Assert.Equal(1, driver.CarLane);
		Assert.True(clips.IsPlaying("PlayerCarMovingRightFromMiddle"));
		// Clip speed grows with race time and laps: 1.75 at start, 2 after about a second, 2.25
		// after three more, and 2.4 in lap 2.
		Assert.Equal(1.75f, clips["PlayerCarMovingRightFromMiddle"].speed);

		Play.Run("touch Began 1000 300", "wait 1");
		Assert.Equal(1, driver.CarLane);
		Play.Run("touch Began 100 300", "wait 0.05");
		Assert.Equal(0, driver.CarLane);
		Assert.True(clips.IsPlaying("PlayerCarMovingMiddleFromRight"));
		Assert.Equal(2f, clips["PlayerCarMovingMiddleFromRight"].speed);

		Play.Run("wait 2", "touch Began 100 300", "wait 0.05");
		Assert.Equal(-1, driver.CarLane);
		Assert.Equal(2.25f, clips["PlayerCarMovingLeftFromMiddle"].speed);
		Play.Run("touch Began 100 300", "wait 0.05");
		Assert.Equal(-1, driver.CarLane);

		Play.Run("wait 18", "touch Began 1000 300", "wait 0.05");
		Assert.Equal(2, Play.Get<LapCountManagerCS>("LapCounter").CurrentLap);
		Assert.True(clips.IsPlaying("PlayerCarMovingMiddleFromLeft"));
		Assert.Equal(2.4f, clips["PlayerCarMovingMiddleFromLeft"].speed);
	}

	[Fact]
	public void LapsCountToTheFinishThenTheLevelCompleteScreenUnlocksTheNextLevel()
	{
		Drive("Level2");
		Assert.Equal("1/3", Play.Text("LapText"));
		// Lap 2 begins 18 s after start-up; the fuel pickup is needed because the tank would empty
		// before the 3-lap finish.
		Play.Run("wait 18");
		Assert.Equal("2/3", Play.Text("LapText"));
		Assert.True(Play.Active("LapCompleteAudio"));
		Assert.True(Play.Get<Animation>("MainCamera").IsPlaying("CamAnimation10_Lap"));
		Play.Run("hit FuelPickUp", "wait 21");
		Assert.Equal("3/3", Play.Text("LapText"));
		Assert.Equal(1, Play.Pref("FINAL_LAP"));
		Assert.False(Play.Active("FinalLapAudio"));
		// The final-lap voice comes 1.6 s after the lap turns 3/3.
		Play.Run("wait 1.6");
		Assert.True(Play.Active("FinalLapAudio"));

		Play.Run("wait 21");
		Assert.Equal(1, Play.Pref("RACE_COMPLETED"));
		Assert.Equal("3/3", Play.Text("LapText"));
		Assert.True(Play.Active("FireWorks"));
		Assert.False(Play.Active("LevelCompleteObjects"));
		// Fireworks play first; the level-complete screen follows 5 s later, and time stops 5.1 s
		// after that.
		Play.Run("wait 5");
		Assert.True(Play.Active("LevelCompleteObjects"));
		Assert.Equal(1, Play.Pref("IS_LEVEL3_LOCKED"));
		Assert.True(Play.Get<Animation>("Rider").IsPlaying("Take 0011"));
		Play.Run("wait 5.1");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TutorialFinishShowsTheTutorialCompleteBox()
	{
		Drive("Level_Tutorial");
		// The fuel pickup at 30 s keeps the tank from emptying before the tutorial finish.
		Play.Run("wait 30", "hit FuelPickUp", "wait 40");
		Assert.True(Play.Active("TutorialCompleteObjects"));
		Assert.False(Play.Active("LevelCompleteObjects"));
	}

	[Fact]
	public void OpponentHitsTakeHealthShakeTheCameraAndSmokeByHitsLeft()
	{
		Play.Start("Level1", "SOUND=1");
		Play.Run("wait 0.1");
		// A hit during the start-up period does no damage; the same hit after 3 s removes 0.1 of
		// the bar.
		Hits(1);
		Assert.Equal(0, Car.CarHitValue);
		Assert.Equal(1, Play.Fill("HealthBar"));

		Play.Run("wait 3");
		Hits(1);
		Assert.Equal(1, Car.CarHitValue);
		Assert.Equal(0.9f, Play.Fill("HealthBar"), 3);
		Assert.Equal("90%", Play.Text("HealthText"));
		Assert.NotNull(Host.Find("CarHitSparks(Clone)"));
		Assert.True(Play.Get<Animation>("Rider").IsPlaying("Take 0010"));
		Assert.InRange(Play.Get<ShakerCS>("MainCamera").shake, 0.4f, 0.6f);
		// The camera shakes off its (0, 6, -14) rest position and returns to it within 0.7 s.
		Assert.NotEqual("(0.00, 6.00, -14.00)", Host.Find("MainCamera").transform.localPosition.ToString());
		Play.Run("wait 0.7");
		Assert.Equal("(0.00, 6.00, -14.00)", Host.Find("MainCamera").transform.localPosition.ToString());

		// Smoke grows with damage: six hits show SmokeTrail2, and nine turn on further trails, the
		// beep and LOW_HEALTH, with the blink alpha changing every frame.
		Hits(5);
		Assert.True(Play.Active("SmokeTrail2"));
		Hits(3);
		Assert.True(Play.Active("SmokeTrail1") && Play.Active("SmokeTrail5") && Play.Active("LowHealthBeepAudio"));
		Assert.Equal(1, Play.Pref("LOW_HEALTH"));
		var blink = Play.Get<Image>("HealthBlink").color.a;
		Play.Run("wait 0.1");
		Assert.NotEqual(blink, Play.Get<Image>("HealthBlink").color.a);
	}

	[Fact]
	public void MotionBlurAndTheTutorialTakeNoDamage()
	{
		Drive("Level1", "MOTION_BLUR=1");
		// Motion blur blocks damage but still shakes the camera at 0.6.
		Hits(2);
		Assert.Equal(0, Car.CarHitValue);
		Assert.Equal(0.6f, Play.Get<ShakerCS>("MainCamera").shake, 1);

		Drive("Level_Tutorial");
		Hits(2);
		Assert.Equal(0, Car.CarHitValue);
		Assert.Equal(1, Play.Fill("HealthBar"));
	}

	[Fact]
	public void CrashAtMaxHitsThrowsTheCarOnceThenReviveRestoresIt()
	{
		Drive();
		Play.Run("touch Began 1000 300", "wait 0.05");
		Hits(10);
		// The eleventh hit lands after the crash and must not trigger a second crash.
		Hits(1);
		Assert.Single(Regex.Matches(Play.Output.ToString(), "crash now"));
		Assert.False(Play.Get<ObjectFollowCS>("PlayerCarRoot").enabled);
		Assert.False(Play.Get<Rigidbody>("PlayerCar").isKinematic);
		Assert.True(Play.Active("CrashCamera") && Play.Active("CarSkidMarks"));
		Assert.Equal("(20.00, 15.00, -20.00)", Host.Find("CrashCamera").transform.position.ToString());
		Assert.Equal("Destroyed", PlayerPrefs.GetString("LEVEL_FAILED_REASON"));
		// The revive screen appears between 2.8 s and 3 s after the crash, with time stopped and
		// the rigidbody asleep.
		Play.Run("wait 2.8");
		Assert.False(Play.Active("ReviveObjects"));
		Play.Run("wait 0.2");
		Assert.True(Play.Active("ReviveObjects") && Play.Active("RevInappDialog"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Get<Rigidbody>("PlayerCar").IsSleeping());

		Play.Run("click PlayerCar OnRevive", "click GameManager ShowPlayScreenObjects", "wait 0.2");
		Assert.True(Play.Get<ObjectFollowCS>("PlayerCarRoot").enabled);
		Assert.True(Play.Get<Rigidbody>("PlayerCar").isKinematic);
		Assert.False(Play.Active("CrashCamera"));
		Assert.Equal(1, Play.Fill("HealthBar"));
		Assert.Equal(0, Car.CarHitValue);
		// After revive, health, hit count and failure reason are reset and the car sits at local x
		// 4.7, the lane from the earlier right touch.
		Assert.Equal(4.7f, Host.Find("PlayerCar").transform.localPosition.x, 3);
		Assert.Equal("No Reason", PlayerPrefs.GetString("LEVEL_FAILED_REASON"));
	}

	[Fact]
	public void GivingUpShowsLevelFailedRemovesItsObjectsAndStopsTimeAfterFiveSeconds()
	{
		Drive();
		Play.Run("click GameManager ShowLevelFailedObjects", "wait 0.05");
		Assert.True(Play.Active("LevelFailedObjects"));
		Assert.False(Play.Active("PlayScreenObjects"));
		// Giving up destroys the race music and shows an interstitial, but time keeps running for
		// 5 s first.
		Assert.Null(Host.Find("RaceMusic"));
		Assert.True(Play.Printed("Heyzap interstitial"));
		Assert.Equal(1, Time.timeScale);
		Play.Run("wait 5");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FuelDrainsAfterStartUpRefillsOnPickupAndAnEmptyTankFailsTheLevel()
	{
		Play.Start("Level1");
		Play.Run("wait 3");
		Assert.Equal(1, Play.Fill("FuelGauge"));
		Play.Run("wait 20");
		// Losing 0.4 in 20 s is 0.02 per second, so the tank runs dry 50 s after the 3 s mark,
		// between 52.9 s and 53.1 s.
		Assert.Equal(0.6f, Play.Fill("FuelGauge"), 2);
		Play.Run("wait 29.9");
		Assert.False(Play.Active("LevelFailedObjects"));
		Play.Run("wait 0.2");
		Assert.Equal("Fuel Ended", PlayerPrefs.GetString("LEVEL_FAILED_REASON"));
		Assert.True(Play.Active("LevelFailedObjects"));
		Assert.Null(Host.Find("EngineSound"));
	}

	[Fact]
	public void RefillBeforeTheTankIsEmptyKeepsTheRaceGoing()
	{
		Play.Start("Level1");
		// At 23 s the lap-2 batch has placed 3 fuel pickups, so refilling from one leaves 2.
		Play.Run("wait 23", "hit FuelPickUp", "wait 0.05");
		Assert.Equal(1, Play.Fill("FuelGauge"), 2);
		Assert.Equal(2, Count("FuelPickUp"));
		Play.Run("wait 30.1");
		Assert.False(Play.Active("LevelFailedObjects"));
		Assert.NotNull(Host.Find("EngineSound"));
	}

	[Fact]
	public void PickupsPayCashAndCountBoostsSlowMotionsRevivesAndRockets()
	{
		Drive("Level5", "BOOST_PICKUP_NUMBERS=2", "SLOW_PICKUP_NUMBERS=2");
		// A cash pickup pays 10 and floats above y 2.4 before it is removed, taking Level5's count
		// to 23.
		Play.Run("hit CashPickUp", "wait 0.5");
		Assert.Equal(10, Play.Pref("CURRENT_CASH"));
		Assert.Contains(GameObject.FindGameObjectsWithTag("CashPickUp"), cash => cash.transform.position.y > 2.4f);
		Play.Run("wait 0.6");
		Assert.Equal(23, Count("CashPickUp"));

		// The boost count rises from 2 to 3 between 0.4 s and 0.6 s after pickup, while BoostPlus1
		// shows.
		Play.Run("hit BoostPickUp", "wait 0.4");
		Assert.True(Play.Active("BoostPlus1"));
		Assert.Equal(2, Play.Pref("BOOST_PICKUP_NUMBERS"));
		Play.Run("wait 0.2");
		Assert.Equal(3, Play.Pref("BOOST_PICKUP_NUMBERS"));
		Play.Run("hit MotionPickUp", "wait 2.1");
		Assert.Equal(3, Play.Pref("SLOW_PICKUP_NUMBERS"));

		// Bullets count as one hit, like opponent contact.
		Play.Run("wait 34.1", "hit RevivePickUp", "hit RocketPickUp", "hit Bullet", "wait 0.05");
		Assert.Equal(1, Play.Pref("REVIVE_PICKUP_NUMBERS"));
		Assert.Equal(1, Play.Pref("RocketRemain"));
		Assert.Equal(1, Car.CarHitValue);
	}

	[Fact]
	public void HealthPickupGivesBackOneStepOrFillsANearlyFullBar()
	{
		Drive();
		// Three hits leave 0.7; a health pickup restores one step to 0.8, while one hit plus a
		// pickup refills the bar to 1.
		Hits(3);
		Play.Run("hit HealthPickUp", "wait 0.05");
		Assert.Equal(0.8f, Play.Fill("HealthBar"), 3);
		Assert.Equal(2, Car.CarHitValue);

		Drive();
		Play.Run("hit Bullet", "hit HealthPickUp", "wait 0.05");
		Assert.Equal(1, Play.Fill("HealthBar"));
		Assert.Equal(0, Car.CarHitValue);
	}

	[Fact]
	public void PickupsArePlacedAtStartThenOneBatchAtPoint342OfEachLapWithOneRocketPack()
	{
		Play.Start("Level1");
		Play.Run("wait 0.05");
		// Level1 starts with 24 cash, one health, one boost and one slow-motion pickup, and no
		// fuel, rocket or revive pickups.
		Assert.Equal(24, Count("CashPickUp"));
		Assert.Equal(1, Count("HealthPickUp"));
		Assert.Equal(1, Count("BoostPickUp"));
		Assert.Equal(1, Count("MotionPickUp"));
		Assert.Equal(0, Count("FuelPickUp") + Count("RocketPickUp") + Count("RevivePickUp"));

		// Each lap's batch adds 24 cash and 3 fuel; lap 2 adds the single rocket pack, and lap 3
		// adds one revive and one health.
		Play.Run("wait 21.45");
		Assert.Equal(2, Play.Get<LapCountManagerCS>("LapCounter").CurrentLap);
		Assert.True(Play.Printed("place Lap2 Items"));
		Assert.False(Play.Printed("place Lap3 Items"));
		Assert.Equal(48, Count("CashPickUp"));
		Assert.Equal(3, Count("FuelPickUp"));
		Assert.Equal(1, Count("RocketPickUp"));
		Assert.Equal(1, Count("HealthPickUp"));
		Assert.Equal(0, Count("RevivePickUp"));

		Play.Run("wait 19.45");
		Assert.True(Play.Printed("place Lap3 Items"));
		Assert.False(Play.Printed("place Lap4 Items"));
		Assert.Equal(72, Count("CashPickUp"));
		Assert.Equal(6, Count("FuelPickUp"));
		Assert.Equal(2, Count("HealthPickUp"));
		Assert.Equal(1, Count("RevivePickUp"));
		Assert.Equal(1, Count("RocketPickUp"));
	}
}
