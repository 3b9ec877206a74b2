// Stand-in for Unity's services to scripts: Application, PlayerPrefs, Time, Debug, Input, Camera,
// audio, Animator and renderers. Audio, drawing and rendering only record; input is set by the host.
// Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested;

		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static void LoadLevel(string name)
		{
			foreach (KeyValuePair<int, Host.Level> level in Host.levels)
			{
				if (level.Value.name == name) { LoadLevel(level.Key); return; }
			}
			Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		/// <summary>
		/// Only records the request; the program goes on running, unlike a Unity player, which
		/// closes.
		/// </summary>
		public static void Quit() { quitRequested = true; }

		/// <summary>
		/// Only records the address; nothing is opened, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost when the program ends, unlike Unity, which saves
		/// them between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { strings.Remove(key); ints[key] = value; }
		public static string GetString(string key) { string v; return strings.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { ints.Remove(key); strings[key] = value; }
		public static void DeleteAll() { ints.Clear(); strings.Clear(); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Debug
	{
		public static readonly List<string> logged = new List<string>();
		public static readonly List<string> rays = new List<string>();

		public static void Log(object message)
		{
			logged.Add(message == null ? "Null" : message.ToString());
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			logged.Add("Error: " + message);
			Console.Error.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { DrawRay(start, dir, color, 0); }

		/// <summary>
		/// Only start and direction are recorded and nothing is drawn; color and duration are
		/// ignored.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
		{
			rays.Add(start + " " + dir);
		}
	}

	public enum KeyCode { None, A, D, N, Space, LeftControl }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// The host presses keys, clicks and touches; a press, click or touch is "down" for one frame.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<int> clicks = new HashSet<int>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return clicks.Contains(button); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); }
		public static void Click(int button) { clicks.Add(button); }
		public static void AddTouch(TouchPhase phase) { touches.Add(new Touch { phase = phase }); }

		internal static void EndFrame()
		{
			down.Clear();
			clicks.Clear();
			touches.Clear();
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();

		public AudioClip clip;
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip ends;
		/// no sound plays.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { playedAtPoint.Add(clip); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public readonly List<string> triggers = new List<string>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetTrigger(string name) { triggers.Add(name); }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}
}
