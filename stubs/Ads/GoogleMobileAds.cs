// Stand-in for the Google Mobile Ads package and its sample helper script (no ad network can be reached
// here): a requested ad is loaded at once; a shown rewarded video starts and rewards in the next frame.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs { }

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		bool loaded;

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdFailedToLoad;

		public void LoadAd(string adUnitId) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("Google rewarded video");
			Host.Post(() =>
			{
				OnAdStarted?.Invoke(this, EventArgs.Empty);
				OnAdRewarded?.Invoke(this, new Reward());
			});
		}
	}
}

/// <summary>The ad helper the scenes find on the object named adMob.</summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	bool interstitialLoaded;

	public void RequestInterstitial() => interstitialLoaded = true;

	public void ShowInterstitial()
	{
		if (!interstitialLoaded) return;
		interstitialLoaded = false;
		Console.WriteLine("Google interstitial");
	}

	public void RequestRewardBasedVideo() => GoogleMobileAds.Api.RewardBasedVideoAd.Instance.LoadAd("rewarded");

	public void ShowRewardBasedVideo()
	{
		if (GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded()) GoogleMobileAds.Api.RewardBasedVideoAd.Instance.Show();
	}
}
