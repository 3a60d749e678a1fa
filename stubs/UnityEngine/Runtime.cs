// Stand-in for the Unity engine (UnityEngine): time, prefs, levels, coroutine waits, the log, the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		internal static int frameCount { get; set; }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel (int index) {
			if (index < 0 || index >= Engine.scenes.Count) Debug.LogError("Level " + index + " is not in the build settings");
			else Engine.pendingLevel = index;
		}

		public static void LoadLevel (string name) {
			int index = Engine.scenes.FindIndex(s => s.Key == name);
			if (index < 0) Debug.LogError("Level '" + name + "' is not in the build settings");
			else LoadLevel(index);
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			return Engine.pendingAsync = new AsyncOperation { level = index };
		}

		/// <summary>
		/// Only writes "OpenURL " and the URL to the log, unlike Unity, which opens the URL in the
		/// browser or app that handles it.
		/// </summary>
		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}
	}

	public class AsyncOperation {
		internal int level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		static string last;

		public static void Log (object message) {
			Write("" + message);
		}

		public static void LogWarning (object message) {
			Write("Warning: " + message);
		}

		public static void LogError (object message) {
			Write("Error: " + message);
		}

		// Kept whole in Engine.Log; printed collapsed, a repeated line once.
		static void Write (string line) {
			Engine.Log.Add(line);
			if (line != last) System.Console.WriteLine(line);
			last = line;
		}
	}

	public static class Screen {
		/// <summary>
		/// Always 1280 by 720 in this stub, unlike Unity, where width and height report the current
		/// screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class AddComponentMenu : System.Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
