// Stand-in for the Unity engine's runtime services: Time, Input, Screen, SystemInfo, Application,
// PlayerPrefs (in memory), Random, Resources, Debug, Handheld and AudioListener. The host sets the
// inputs and the device; what the game asks of the platform (URLs, quitting) is recorded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double exact;
		static double sinceLoad;
		public static float time { get { return (float)exact; } }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float timeSinceLevelLoad { get { return (float)sinceLoad; } internal set { sinceLoad = value; } }

		internal static void Advance(float unscaled)
		{
			deltaTime = unscaled * timeScale;
			exact += deltaTime;
			sinceLoad += deltaTime;
		}
		internal static void Reset() { exact = 0; sinceLoad = 0; deltaTime = 0f; timeScale = 1f; fixedDeltaTime = 0.02f; }
	}

	public enum KeyCode { A, D, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>Touches on the screen this frame; the host sets them.</summary>
		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;

		/// <summary>The host presses (true) or releases (false) a key.</summary>
		public static void SetKey(KeyCode key, bool pressed) { if (pressed) held.Add(key); else held.Remove(key); }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void NextFrame()
		{
			down.Clear();
			foreach (KeyCode k in held) if (!heldLastFrame.Contains(k)) down.Add(k);
			heldLastFrame.Clear();
			heldLastFrame.UnionWith(held);
		}
		internal static void Reset() { held.Clear(); heldLastFrame.Clear(); down.Clear(); touches.Clear(); acceleration = Vector3.zero; }
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		internal static void Reset() { width = 720; height = 1280; orientation = ScreenOrientation.Portrait; }
	}

	public static class SystemInfo
	{
		public static string deviceModel = "PC";
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum SystemLanguage { English }

	public enum ThreadPriority { Low, Normal }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;
		public static string loadedLevelName { get; internal set; } = "";
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static readonly string persistentDataPath = Path.Combine(Path.GetTempPath(), "game-data-" + Environment.ProcessId);

		/// <summary>Every URL the game opened, and whether it asked to quit: for the host to read.</summary>
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested;

		/// <summary>The named scene becomes the loaded level at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingScene = name; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Host.pendingLoads.Add(op);
			LoadLevel(name);
			return op;
		}
		public static void OpenURL(string url) { openedURLs.Add(url); }
		public static void Quit() { quitRequested = true; }

		internal static void Reset(string sceneName)
		{
			platform = RuntimePlatform.LinuxPlayer; targetFrameRate = -1; backgroundLoadingPriority = ThreadPriority.Normal;
			loadedLevelName = sceneName; openedURLs.Clear(); quitRequested = false; SystemInfo.deviceModel = "PC";
			Directory.CreateDirectory(persistentDataPath);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random(0);

		/// <summary>Seeds the generator so the rolls repeat.</summary>
		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>From min up to but not including max; min itself when they meet.</summary>
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			return min < max ? generator.Next(min, max) : max + 1 + generator.Next(0, min - max);
		}

		/// <summary>Anywhere between the two, both included, in either order.</summary>
		public static float Range(float min, float max) { return min + (max - min) * (float)generator.NextDouble(); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The host's part of the asset database: a prefab or atlas under its Resources path. A
		/// registered object leaves the scene (no callbacks, Find does not see it) and is stored
		/// active; Instantiate puts a live copy in.
		/// </summary>
		public static void Register(string path, Object asset)
		{
			GameObject go = asset as GameObject ?? (asset as Component)?.gameObject;
			if (go != null) { MarkAsset(go); go.SetActiveSilently(true); }
			assets[path] = asset;
		}
		static void MarkAsset(GameObject go)
		{
			go.asset = true;
			foreach (Transform child in go.transform.children) MarkAsset(child.gameObject);
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type type)
		{
			if (assets.TryGetValue(path, out Object asset))
			{
				if (type.IsInstanceOfType(asset)) return asset;
				GameObject go = asset as GameObject ?? (asset as Component)?.gameObject;
				if (go != null) foreach (Component c in go.components) if (type.IsInstanceOfType(c)) return c;
				return null;
			}
			if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
				return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

		internal static void Reset() { assets.Clear(); }
	}

	public class TextAsset : Object
	{
		public string text { get; }
		public TextAsset(string text) { this.text = text; }
	}

	public static class Debug
	{
		/// <summary>The engine's console: what the game logs goes to standard error.</summary>
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	public static class Handheld
	{
		public static int vibrateCount;
		public static void Vibrate() { vibrateCount++; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
