// Stand-in for the Unity Ads package (no ad network can be reached here): Initialize marks it ready and
// Show hands the caller the result held in Result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Whether an ad can be shown; Initialize sets it.</summary>
		public static bool Ready;
		/// <summary>What the next rewarded ad ends with.</summary>
		public static ShowResult Result = ShowResult.Finished;

		public static void Initialize(string gameId, bool testMode) => Ready = true;
		public static bool IsReady() => Ready;

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Unity ad " + placementId + ": " + Result);
			options.resultCallback(Result);
		}

		public static void Show() => Console.WriteLine("Unity ad");
	}
}
