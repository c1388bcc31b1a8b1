// Stand-in for the Chartboost ads package (no ad network can be reached here): each call prints one line.
using System;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost cache " + location);
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial " + location);
	}
}
