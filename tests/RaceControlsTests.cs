/*
 * Integration tests for the race scene's player controls, each starting a scene through
 * Play.Start, which wipes PlayerPrefs and resets time scale, ads, billing and captured console
 * output, then replaying commands and checking objects, prefs and time scale. Pause and Escape
 * toggling, the fire gauge, rockets, the in-race shop, the revive dialog, scene changes, rival
 * colours, the low-health beep and the jump are each covered by one test. Tests share the engine's
 * static world, so they rely on the assembly-wide serial execution.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceControlsTests
{
	/// <summary>
	/// Level2 is used because it starts with one rocket; the 3.1 s wait passes the start-up
	/// sequence so controls respond.
	/// </summary>
	static void Drive(params string[] prefs)
	{
		Play.Start("Level2", prefs);
		Play.Run("wait 3.1");
	}

	[Fact]
	public void PauseStopsTimeByButtonOrEscapeWithOneInterstitialAndResumeKeepsTheSlowMotionRules()
	{
		// Parts that have not spawned yet leave the rest of the manager's Update running.
		Play.Start("Level2");
		foreach (var part in new[] { "HeadPart", "BoostParticlesR", "BoostParticlesL" }) Host.Find(part).tag = "Untagged";
		Play.Run("wait 3.1");
		// Escape toggles between the pause and play screens, yet only one interstitial may be
		// printed across both pauses.
		Play.Run("click GameManager ShowPauseScreenObjects", "wait 0.05");
		Assert.True(Play.Active("PauseScreenObjects"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Play.Pref("IS_PAUSED"));
		Play.Run("key Escape", "wait 0.05");
		Assert.True(Play.Active("PlayScreenObjects"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Play.Pref("IS_PAUSED"));
		Play.Run("key Escape", "wait 0.05");
		Assert.True(Play.Active("PauseScreenObjects"));
		Assert.Single(Regex.Matches(Play.Output.ToString(), "Heyzap interstitial"));

		// Resuming picks the time scale from prefs: SLOW_EFFECT alone gives 0.5, and MOTION_BLUR
		// set as well brings it back to 1.
		PlayerPrefs.SetInt("SLOW_EFFECT", 1);
		Play.Run("click GameManager ShowPlayScreenObjects");
		Assert.Equal(0.5f, Time.timeScale);
		PlayerPrefs.SetInt("MOTION_BLUR", 1);
		Play.Run("click GameManager ShowPlayScreenObjects");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HoldingFireDrainsTheGaugeUntilTheButtonIsOffThenReloadRefillsIt()
	{
		Drive();
		// After 1 s of holding, the gauge reads between 0.6 and 0.85; by 4 s it is empty and the
		// button is disabled.
		Play.Run("click GameManager OnShootBtnDown", "wait 1");
		Assert.NotNull(Host.Find("PlayerBullet(Clone)"));
		Assert.InRange(Play.Fill("ShootSlider"), 0.6f, 0.85f);
		Play.Run("wait 3");
		Assert.Equal(0, Play.Fill("ShootSlider"));
		Assert.False(Play.Get<Button>("ShootButton").enabled);

		// Releasing starts a refill: 2 s later the gauge is between 0.1 and 0.4 and still locked,
		// and it is full and enabled again 7.5 s after release.
		Play.Run("click GameManager OnShootBtnUp", "wait 2");
		Assert.InRange(Play.Fill("ShootSlider"), 0.1f, 0.4f);
		Assert.False(Play.Get<Button>("ShootButton").enabled);
		Play.Run("wait 5.5");
		Assert.Equal(1, Play.Fill("ShootSlider"));
		Assert.True(Play.Get<Button>("ShootButton").enabled);
	}

	[Fact]
	public void RocketsLaunchFromTheStockAndTheButtonShowsOnlyWithRocketsLeft()
	{
		Drive();
		Assert.True(Play.Active("RocketButton"));
		Play.Run("click GameManager LaunchRocket", "wait 0.05");
		Assert.Equal(0, Play.Pref("RocketRemain"));
		Assert.NotNull(Host.Find("PlayerRocket(Clone)"));
		Assert.False(Play.Active("RocketButton"));

		// With the stock at 0, a second launch changes nothing and the button stays hidden.
		Play.Run("click GameManager LaunchRocket", "wait 0.05");
		Assert.Equal(0, Play.Pref("RocketRemain"));
		Assert.False(Play.Active("RocketButton"));
	}

	[Fact]
	public void ShopOpensOnlyInNormalUnpausedPlayAndSellsPacksForCash()
	{
		Play.Start("Level2", "TOTAL_CASH=12000");
		// The shop refuses during start-up, while paused and during slow motion; only after
		// SLOW_EFFECT is cleared does it open.
		Play.Run("wait 0.1", "click GameManager OpenInAppInGamePlay");
		Assert.False(Play.Active("InAppObjects"));
		Play.Run("wait 3", "click GameManager ShowPauseScreenObjects", "click GameManager OpenInAppInGamePlay");
		Assert.False(Play.Active("InAppObjects"));
		PlayerPrefs.SetInt("SLOW_EFFECT", 1);
		Play.Run("click GameManager ShowPlayScreenObjects", "click GameManager OpenInAppInGamePlay");
		Assert.False(Play.Active("InAppObjects"));

		PlayerPrefs.SetInt("SLOW_EFFECT", 0);
		Play.Run("click GameManager OpenInAppInGamePlay", "wait 0.05");
		Assert.True(Play.Active("InAppObjects"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(-3000, Play.Get<ScrollRect>("ShopPanel").velocity.x);

		// This pack leaves cash at 12000 and keeps the shop open, whereas boostpack10 costs 10000
		// (12000 to 2000), adds 10 boosts and returns to the play screen.
		Play.Run("click InAppObjects Buy boostandslowmotionspack");
		Assert.Equal(12000, Play.Pref("TOTAL_CASH"));
		Assert.True(Play.Active("InAppObjects"));
		Play.Run("click InAppObjects Buy boostpack10");
		Assert.Equal(2000, Play.Pref("TOTAL_CASH"));
		Assert.Equal(10, Play.Pref("BOOST_PICKUP_NUMBERS"));
		Assert.True(Play.Active("PlayScreenObjects"));
		Assert.False(Play.Active("InAppObjects"));
	}

	[Fact]
	public void ReviveDialogVideoPaysAndClosesTheDialog()
	{
		Drive("TOTAL_CASH=100");
		// Ten hits crash the car; the 3 s wait lets the revive dialog appear.
		for (int i = 0; i < 10; i++) Play.Run("hit Opponent", "wait 0.05");
		Play.Run("wait 3");
		Assert.True(Play.Active("RevInappDialog"));
		Play.Run("click RevInappDialog Buy revives");
		// The finished video pays 3000, taking cash from 100 to 3100.
		Assert.Equal(3100, Play.Pref("TOTAL_CASH"));
		Assert.False(Play.Active("RevInappDialog"));
		Assert.True(Play.Active("ReviveObjects"));
	}

	[Fact]
	public void LeavingTheRaceLoadsWithThePercentage()
	{
		Drive();
		Play.Run("click GameManager ShowPauseScreenObjects", "click GameManager LoadMenuScene", "wait 0.1");
		Assert.True(Play.Active("LoadingObjects"));
		// The loading text shows a tens percentage such as 40% before the menu scene loads.
		Assert.Matches("^[1-9]0%$", Play.Text("LoadingText"));
		Play.Run("wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);

		Drive();
		Play.Run("click GameManager LoadLevelSelectionScene", "wait 0.2");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void RivalSuitColourNeverRepeatsOnTheNextShow()
	{
		Play.Start("Level1");
		var rival = Host.Find("Opponent1");
		var suit = rival.GetComponent<SkinnedMeshRenderer>().material;
		// Each of 20 reactivations must pick a suit material different from the previous one, and
		// the helmet must share that same material instance.
		for (int i = 0; i < 20; i++)
		{
			rival.SetActive(false);
			rival.SetActive(true);
			var next = rival.GetComponent<SkinnedMeshRenderer>().material;
			Assert.NotEqual(suit, next);
			Assert.Same(next, Play.Get<SkinnedMeshRenderer>("Helmet").material);
			suit = next;
		}
	}

	[Fact]
	public void BeepIsQuietWhilePausedAndTheLevelCompleteButtonFollowsItsScreen()
	{
		Drive("SOUND=1");
		// Nine hits put the car in low health, which starts the beep at full volume.
		for (int i = 0; i < 9; i++) Play.Run("hit Opponent", "wait 0.05");
		Assert.Equal(1, Play.Get<AudioSource>("LowHealthBeepAudio").volume);
		Play.Run("click GameManager ShowPauseScreenObjects", "wait 0.05");
		Assert.Equal(0, Play.Get<AudioSource>("LowHealthBeepAudio").volume);

		// The next-level button appears between 0.9 s and 1.1 s after the level-complete screen,
		// and is switched off again when play resumes.
		Play.Run("click GameManager ShowLevelCompleteObjects", "wait 0.9");
		Assert.False(Play.Active("NextLevelButton"));
		Play.Run("wait 0.2");
		Assert.True(Play.Active("NextLevelButton"));
		Play.Run("click GameManager ShowPlayScreenObjects", "wait 0.05");
		Assert.False(Host.Find("NextLevelButton").activeSelf);
	}

	[Fact]
	public void JumpSlowsTimeAndRaisesTheColliderUntilTheRiderRunsAgain()
	{
		Drive();
		// Jumping slows time to 0.55 and lifts the collider centre from 1.5 to 4.25; both are
		// restored within 1.9 s once the rider runs again.
		Play.Run("click PlayerCar Jump", "wait 0.3");
		Assert.Equal(0.55f, Time.timeScale);
		Assert.True(Play.Get<Animation>("Rider").IsPlaying("Jump"));
		Assert.Equal(4.25f, Play.Get<BoxCollider>("PlayerCar").center.y);
		Play.Run("wait 1.6");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Get<Animation>("Rider").IsPlaying("Run"));
		Assert.Equal(1.5f, Play.Get<BoxCollider>("PlayerCar").center.y);
	}
}
