// Stand-in for the Unity engine: the application, its levels and saved settings, the screen, time and input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string[] levels; // host: the level list, in build order
		public static Action<string> builder; // host: builds the named level into the emptied scene
		public static bool quitting; // host: the game asked to quit
		internal static string requested;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The level replaces the scene at the end of the frame.
		public static void LoadLevel(string name)
		{
			requested = name;
		}

		public static void LoadLevel(int index)
		{
			requested = levels[index];
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static TextWriter output = Console.Out; // host: where the lines go

		public static void Log(object message)
		{
			output.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape,
		Menu,
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0]; // host: the fingers on the screen in this frame
		public static Vector3 acceleration = new Vector3(0, 0, -1); // host: what the accelerometer reads
		public static readonly List<KeyCode> keysUp = new List<KeyCode>(); // host: the keys released in this frame

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}
	}
}
