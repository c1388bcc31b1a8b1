// Stand-in for the Unity engine's runtime services (no engine can be had here): scenes, time, saved
// settings, input, screen and log, with only the members the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The scene is built at the end of the frame, as in the engine.
		public static void LoadLevel(string name) => Host.LoadLater(name);
		public static AsyncOperation LoadLevelAsync(string name) => Host.LoadAsync(name);
		/// <summary>
		/// Only prints the address, while Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.QuitRequested = true;
		}
	}

	public class AsyncOperation
	{
		internal string scene;
		internal int frames;
		public bool isDone { get; internal set; }
		public float progress => isDone ? 1 : frames / 10f;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for the run only, whereas Unity saves these across launches.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;

		public Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			this.phase = phase;
			this.position = position;
			this.deltaPosition = deltaPosition;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
		public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);
		public static int touchCount => Host.touches.Count;
		public static Touch GetTouch(int index) => Host.touches[index];
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed here, while Unity reports the real screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) => Console.WriteLine(text);
	}
}
