/*
 * Drives the level selection scene through scripted steps and checks the snapping level list,
 * level loading, the back key and the rewarded videos. Each test starts the scene with Play.Start,
 * feeds waits, scrolls, touches, keys and clicks to Play.Run, then checks active objects, texts,
 * saved preferences and printed lines. Advertisement.Result picks how a Unity video ends, and
 * Advertisement.Ready set to false makes the Google rewarded video play instead.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests
{
	static LevelSelectionManagerNew Levels => Play.Get<LevelSelectionManagerNew>("LevelSelectionManager");
	/// <summary>
	/// The list's horizontal position, 0 to 1, read from the object named Scrollbar.
	/// </summary>
	static float Bar => Play.Get<Scrollbar>("Scrollbar").value;

	[Fact]
	public void ListSnapsToTheNearestLevelUnlessAFingerIsDownInTheMiddleBand()
	{
		Play.Start("LevelSelection");
		Play.Run("wait 0.1");
		Assert.False(Play.Active("WatchButton"));

		// A scroll to 0.3 settles on 0.25, the stop for level 2, which is then picked, drawn at
		// scale 2 and offered a watch button.
		Play.Run("scroll 0.3", "wait 1");
		Assert.Equal(0.25f, Bar, 3);
		Assert.Equal(2, Levels.levelButtonCheck);
		Assert.Equal(2, Host.Find("LevelEntry2").transform.localScale.x, 2);
		Assert.True(Play.Active("WatchButton"));

		// A finger held at 640 by 360, the centre of the 1280 by 720 screen, stops the snap, so
		// 0.6 stays, levelButtonCheck reads 1 and the watch button hides.
		Play.Run("touch Began 640 360", "scroll 0.6", "wait 0.5");
		Assert.Equal(0.6f, Bar, 3);
		Assert.Equal(1, Levels.levelButtonCheck);
		Assert.False(Play.Active("WatchButton"));

		// Lifting the finger snaps again: 0.6 goes to 0.5, the stop for level 3.
		Play.Run("touch Ended 640 360", "wait 1");
		Assert.Equal(0.5f, Bar, 3);
		Assert.Equal(3, Levels.levelButtonCheck);
		Assert.True(Play.Active("WatchButton"));
		// Saving 1 for level 3 while it is picked hides the watch button within 0.02 s, so the
		// button follows the saved value.
		PlayerPrefs.SetInt("IS_LEVEL3_LOCKED", 1);
		Play.Run("wait 0.02");
		Assert.False(Play.Active("WatchButton"));
	}

	[Fact]
	public void TouchOutsideTheMiddleBandLeavesTheSnapOn()
	{
		Play.Start("LevelSelection");
		// A touch at height 20 lies outside the middle band, so 0.3 still snaps to 0.25.
		Play.Run("wait 0.1", "touch Began 640 20", "scroll 0.3", "wait 1");
		Assert.Equal(0.25f, Bar, 3);
	}

	[Fact]
	public void LevelLoadsWithItsPercentageAndAnAdAndTheFirstLevel1PressOpensTheTutorial()
	{
		Play.Start("LevelSelection");
		// The first LoadLevel1 press shows the loading objects and tutorial text, prints a Unity
		// ad and loads Level_Tutorial within 0.2 s.
		Play.Run("wait 0.1", "click LevelSelectionManager LoadLevel1", "wait 0.1");
		Assert.True(Play.Active("LoadingObjects"));
		Assert.True(Play.Active("TutorialExtraText"));
		Assert.EndsWith("0%", Play.Text("LoadingText"));
		// Together these need text ending in 0%, such as 10%, but not a bare 0%.
		Assert.NotEqual("0%", Play.Text("LoadingText"));
		Assert.True(Play.Printed("Unity ad\n"));
		Play.Run("wait 0.1");
		Assert.Equal("Level_Tutorial", Application.loadedLevelName);

		// In a freshly loaded scene the same press now loads Level1, so the tutorial comes only on
		// the first press.
		Host.Load("LevelSelection");
		Play.Run("wait 0.1", "click LevelSelectionManager LoadLevel1", "wait 0.2");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeGoesBackToTheMenu()
	{
		Play.Start("LevelSelection");
		Play.Run("wait 0.1", "key Escape", "wait 0.3");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void VideoUnlocksThePickedLevelOnlyWhenFinished()
	{
		Play.Start("LevelSelection");
		Play.Run("wait 0.1", "scroll 0.25");
		// A skipped video leaves level 2 at 0; only a finished one saves it as 1.
		Advertisement.Result = ShowResult.Skipped;
		Play.Run("click LevelSelectionManager PlayRewardedVideoForLevels");
		Assert.Equal(0, Play.Pref("IS_LEVEL2_LOCKED"));
		Advertisement.Result = ShowResult.Finished;
		Play.Run("click LevelSelectionManager PlayRewardedVideoForLevels");
		Assert.Equal(1, Play.Pref("IS_LEVEL2_LOCKED"));

		// With no Unity video ready the Google rewarded video plays, and it saves the level picked
		// at 0.5, level 3, as 1.
		Advertisement.Ready = false;
		Play.Run("scroll 0.5", "click LevelSelectionManager PlayRewardedVideoForLevels", "wait 0.05");
		Assert.True(Play.Printed("Google rewarded video"));
		Assert.Equal(1, Play.Pref("IS_LEVEL3_LOCKED"));
	}
}
