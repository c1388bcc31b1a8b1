/*
 * Drives the splash and menu scenes through scripted steps and checks first-launch settings, panel
 * navigation with Escape, the sound toggle, the bike showroom, cash purchases, rewarded videos and
 * the outside links. Each test starts a scene with Play.Start, optionally with saved preferences
 * given as key=value strings, feeds waits, clicks, touches and keys to Play.Run, and checks active
 * objects, texts, saved preferences and printed lines. Advertisement.Result picks how a Unity
 * video ends, and Advertisement.Ready set to false makes the Google video play instead.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The 0.2 s wait lets the shop panel appear, which the escape test shows happens between 0.05
	/// and 0.12 s after ShowShop because the interstitial comes first.
	/// </summary>
	static void OpenShop(params string[] prefs)
	{
		Play.Start("Menu", prefs);
		Play.Run("wait 0.1", "click MenuManager ShowShop", "wait 0.2");
	}

	[Fact]
	public void SplashLoadsMenuAfterItsDelayAndSeedsTheFirstLaunch()
	{
		// The menu must not be loaded at 0.9 s but must be by 1.1 s, so the splash delay lies
		// between the two; the first launch then saves SOUND as 1 and 2 boost and 2 slow pickups.
		Play.Start("Splash");
		Play.Run("wait 0.9");
		Assert.Equal("Splash", Application.loadedLevelName);
		Play.Run("wait 0.2");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Play.Pref("FIRST_TIME_ONLY_1"));
		Assert.Equal(1, Play.Pref("SOUND"));
		Assert.Equal(2, Play.Pref("BOOST_PICKUP_NUMBERS"));
		Assert.Equal(2, Play.Pref("SLOW_PICKUP_NUMBERS"));
	}

	[Fact]
	public void LaterLaunchesKeepTheSettings()
	{
		// With FIRST_TIME_ONLY_1 already saved the seeding is skipped: the given values stay and
		// the unset SLOW_PICKUP_NUMBERS reads 0, not 2.
		Play.Start("Menu", "FIRST_TIME_ONLY_1=1", "SOUND=0", "BOOST_PICKUP_NUMBERS=7");
		Assert.Equal(0, Play.Pref("SOUND"));
		Assert.Equal(7, Play.Pref("BOOST_PICKUP_NUMBERS"));
		Assert.Equal(0, Play.Pref("SLOW_PICKUP_NUMBERS"));
	}

	[Fact]
	public void EscapeWalksBackThroughThePanelsAndTheShopOpensAfterItsInterstitial()
	{
		Play.Start("Menu");
		// Escape on the main panel swaps it for the quit panel, and a second Escape brings the
		// main panel back.
		Play.Run("wait 0.1", "key Escape", "wait 0.05");
		Assert.True(Play.Active("QuitObjects"));
		Assert.False(Play.Active("MainObjects"));
		Play.Run("key Escape", "wait 0.05");
		Assert.True(Play.Active("MainObjects"));

		// At 0.05 s only the Google interstitial has shown; by 0.12 s the shop is open and the
		// main panel is hidden.
		Play.Run("click MenuManager ShowShop", "wait 0.05");
		Assert.True(Play.Printed("Google interstitial"));
		Assert.False(Play.Active("ShopObjects"));
		Play.Run("wait 0.07");
		Assert.True(Play.Active("ShopObjects"));
		Assert.False(Play.Active("MainObjects"));

		// With the rewarded video panel open, Escape leaves the shop up; with that panel closed,
		// Escape returns to the main panel.
		Play.Run("click MenuManager EnableRewardedVideoObjects", "key Escape", "wait 0.05");
		Assert.True(Play.Active("ShopObjects"));
		Play.Run("click MenuManager DisableRewardedVideoObjects", "key Escape", "wait 0.05");
		Assert.True(Play.Active("MainObjects"));
		Assert.False(Play.Active("ShopObjects"));

		Play.Run("click MenuManager QuitApplication");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void SoundButtonFlipsTheSettingAndClicksSoundOnlyWithSoundOn()
	{
		Play.Start("Menu");
		// Sound off saves 0, shows the SoundOff sprite and keeps the click silent; sound on
		// restores all three, seen through the simple click sound.
		Play.Run("wait 0.1", "click MenuManager OnSoundButtonClick", "click MenuManager PlayButtonClickSound");
		Assert.Equal(0, Play.Pref("SOUND"));
		Assert.Equal("SoundOff", Play.Get<Image>("SoundButton").sprite.name);
		Assert.False(Play.Printed("sound ButtonClick"));

		Play.Run("click MenuManager OnSoundButtonClick", "click MenuManager PlaySimpleButtonClickSound");
		Assert.Equal(1, Play.Pref("SOUND"));
		Assert.Equal("SoundOn", Play.Get<Image>("SoundButton").sprite.name);
		Assert.True(Play.Printed("sound SimpleButtonClick"));
	}

	[Fact]
	public void ShowroomCyclesTheBikesWithWrapAndAClickGuard()
	{
		// Bike 2 is saved as 1, and the showroom opens on bike 1 with its stats and the next
		// button.
		OpenShop("IS_BIKE2_LOCKED=1");
		Assert.True(Play.Active("Bike1") && Play.Active("Bike1Stats") && Play.Active("NextButton"));

		// Two right clicks with no wait between them reach only bike 2, so the second is held off;
		// showing bike 2 saves 2 as OPPONENT_CAR and spawns a switch effect.
		Play.Run("click MenuManager OnRightNavigatonButtonClicked", "click MenuManager OnRightNavigatonButtonClicked");
		Assert.True(Play.Active("Bike2") && Play.Active("Bike2Stats"));
		Assert.Equal(2, Play.Pref("OPPONENT_CAR"));
		Assert.NotNull(Effect());

		// After 0.6 s a click goes through; bike 3 has no saved 1, so its lock text and purchase
		// button show, the next button hides and OPPONENT_CAR stays 2.
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked");
		Assert.True(Play.Active("Bike3") && Play.Active("Bike3LockText") && Play.Active("PurchaseButton"));
		Assert.False(Play.Active("NextButton"));
		Assert.Equal(2, Play.Pref("OPPONENT_CAR"));

		// Three left clicks go 3, 2, 1, then wrap to bike 5, and right from bike 5 wraps to bike
		// 1.
		Play.Run("wait 0.6", "click MenuManager OnLeftNavigatonButtonClicked", "wait 0.6", "click MenuManager OnLeftNavigatonButtonClicked",
			"wait 0.6", "click MenuManager OnLeftNavigatonButtonClicked");
		Assert.True(Play.Active("Bike5"));
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked");
		Assert.True(Play.Active("Bike1"));
	}

	/// <summary>
	/// Looks up BikeSwitchEffect1(Clone) through BikeSwitchEffect6(Clone) and returns the first
	/// found, or null.
	/// </summary>
	static GameObject Effect()
	{
		for (int i = 1; i <= 6; i++)
			if (Host.Find("BikeSwitchEffect" + i + "(Clone)") is GameObject effect) return effect;
		return null;
	}

	[Fact]
	public void SavedBikeComesBackAndTheViewTurnsByTouchOnlyInTheShop()
	{
		OpenShop("IS_BIKE2_LOCKED=1");
		// In the shop a touch moving 40 right turns the main camera to 40 degrees around y.
		Play.Run("click MenuManager OnRightNavigatonButtonClicked", "touch Moved 600 300 40 0", "wait 0.05");
		Assert.Equal(40, Host.Find("MainCamera").transform.localEulerAngles.y, 3);

		// After a reload, bike 2, the last one shown, is back, and outside the shop the same touch
		// leaves the camera at 0.
		Host.Load("Menu");
		Play.Run("wait 0.1", "touch Moved 600 300 40 0", "wait 0.05");
		Assert.True(Play.Active("Bike2"));
		Assert.Equal(0, Host.Find("MainCamera").transform.localEulerAngles.y);
	}

	[Fact]
	public void BikeIsBoughtOnlyWithEnoughCash()
	{
		// From 20000, bike 2 takes 15000, leaving 5000, and is saved as 1 with the next button
		// shown.
		OpenShop("TOTAL_CASH=20000");
		Play.Run("click MenuManager OnRightNavigatonButtonClicked", "click MenuManager OnPurchaseButtonClick");
		Assert.Equal(5000, Play.Pref("TOTAL_CASH"));
		Assert.Equal(1, Play.Pref("IS_BIKE2_LOCKED"));
		Assert.True(Play.Active("NextButton"));

		// Bike 3 costs more than the 5000 left, so cash and its flag stay, and the insufficient
		// cash text is gone again by 2.1 s.
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked", "click MenuManager OnPurchaseButtonClick");
		Assert.Equal(5000, Play.Pref("TOTAL_CASH"));
		Assert.Equal(0, Play.Pref("IS_BIKE3_LOCKED"));
		Assert.True(Play.Active("InsufficientCashText"));
		Play.Run("wait 2.1");
		Assert.False(Play.Active("InsufficientCashText"));
	}

	[Fact]
	public void FinishedCashVideoPaysAndClosesThePanelSkippedOrMissingPaysNothing()
	{
		// A finished video pays 3000 and closes the video panel; a skipped one closes it and pays
		// nothing.
		OpenShop();
		Play.Run("click MenuManager EnableRewardedVideoObjects", "click MenuManager PlayRewardedVideo");
		Assert.Equal(3000, Play.Pref("TOTAL_CASH"));
		Assert.False(Play.Active("RewardedVideoObjects"));

		Advertisement.Result = ShowResult.Skipped;
		Play.Run("click MenuManager EnableRewardedVideoObjects", "click MenuManager PlayRewardedVideo");
		Assert.Equal(3000, Play.Pref("TOTAL_CASH"));
		Assert.False(Play.Active("RewardedVideoObjects"));

		// With no Unity video ready the sorry text is up at 0.7 s and gone by 0.8 s, with cash
		// unchanged.
		Advertisement.Ready = false;
		Play.Run("click MenuManager PlayRewardedVideo", "wait 0.7");
		Assert.True(Play.Active("SorryText"));
		Play.Run("wait 0.1");
		Assert.False(Play.Active("SorryText"));
		Assert.Equal(3000, Play.Pref("TOTAL_CASH"));
	}

	[Fact]
	public void VideoUnlocksTheBikeOnShowThroughUnityAdsElseTheGoogleVideo()
	{
		// A skipped video leaves bike 2 at 0; a finished one saves it as 1 and brings back the
		// next button.
		OpenShop();
		Advertisement.Result = ShowResult.Skipped;
		Play.Run("click MenuManager OnRightNavigatonButtonClicked", "click MenuManager PlayRewardedVideoForRobots");
		Assert.Equal(0, Play.Pref("IS_BIKE2_LOCKED"));

		Advertisement.Result = ShowResult.Finished;
		Play.Run("click MenuManager PlayRewardedVideoForRobots");
		Assert.Equal(1, Play.Pref("IS_BIKE2_LOCKED"));
		Assert.True(Play.Active("NextButton"));

		// With no Unity video the Google video unlocks bike 3 and saves it as OPPONENT_CAR 3.
		Advertisement.Ready = false;
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked", "click MenuManager PlayRewardedVideoForRobots", "wait 0.05");
		Assert.True(Play.Printed("Google rewarded video"));
		Assert.Equal(1, Play.Pref("IS_BIKE3_LOCKED"));
		Assert.Equal(3, Play.Pref("OPPONENT_CAR"));

		// A second Google play unlocks once, and a menu that is gone unlocks nothing more.
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked", "click MenuManager PlayRewardedVideoForRobots", "wait 0.05");
		Assert.Single(Regex.Matches(Play.Output.ToString(), "purchase bike4"));
		// Moves to bike 5, leaves through Next and comes back with Escape from level selection, so
		// the next video starts from a newly loaded menu.
		Play.Run("wait 0.6", "click MenuManager OnRightNavigatonButtonClicked", "click MenuManager Next", "wait 0.6", "key Escape", "wait 0.3");
		Advertisement.Ready = false;
		Play.Run("click MenuManager PlayRewardedVideoForRobots", "wait 0.05");
		Assert.Equal(0, Play.Pref("IS_BIKE5_LOCKED"));
	}

	[Fact]
	public void TotalCashTextFollowsTheSavedCash()
	{
		// The text is $ followed by TOTAL_CASH, and a changed value shows within 0.02 s, so it is
		// refreshed while the menu runs.
		Play.Start("Menu", "TOTAL_CASH=1234");
		Play.Run("wait 0.05");
		Assert.Equal("$1234", Play.Text("TotalCashText"));
		PlayerPrefs.SetInt("TOTAL_CASH", 99);
		Play.Run("wait 0.02");
		Assert.Equal("$99", Play.Text("TotalCashText"));
	}

	[Fact]
	public void NextOpensLevelSelectionAfterHalfASecondAndLinksOpenTheirAddresses()
	{
		Play.Start("Menu");
		// Each link button passes its address to Application.OpenURL, which prints open followed
		// by the address.
		Play.Run("wait 0.1", "click MenuManager rateBT", "click MenuManager moreBT", "click MenuManager OnPrivacy");
		Assert.True(Play.Printed("open https://play.google.com/store/apps/details?id=com.example.robotgame"));
		Assert.True(Play.Printed("open https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.True(Play.Printed("open http://studio.example/privacy.htm"));

		// LevelSelection loads after more than 0.45 s but within 0.55 s of Next.
		Play.Run("click MenuManager Next", "wait 0.45");
		Assert.Equal("Menu", Application.loadedLevelName);
		Play.Run("wait 0.1");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
