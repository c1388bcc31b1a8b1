using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as the example builds it on a fresh device and plays the example's commands.</summary>
static class Play
{
	public static StringWriter Output;

	/// <summary>Loads the scene after setting the given int settings, written KEY=VALUE.</summary>
	public static void Start(string scene, params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var pref in prefs) PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
		Time.timeScale = 1;
		Advertisement.Ready = false;
		Advertisement.Result = ShowResult.Finished;
		Billing.Store.SetPaid(false);
		Host.QuitRequested = false;
		Output = new StringWriter();
		Console.SetOut(Output);
		Scenes.Register();
		Host.Load(scene);
	}

	public static void Run(params string[] lines)
	{
		foreach (var line in lines) Commands.Run(line);
	}

	public static T Get<T>(string name) where T : Component => Host.Find(name).GetComponent<T>();
	public static bool Active(string name) => Host.Find(name).activeInHierarchy;
	public static string Text(string name) => Get<Text>(name).text;
	public static float Fill(string name) => Get<Image>(name).fillAmount;
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
	public static bool Printed(string text) => Output.ToString().Contains(text);
}
