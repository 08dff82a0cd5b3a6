// Stand-in for UnityEngine's runtime services (Unity itself cannot be had here): Time,
// WaitForSeconds, Application (no scenes: LoadLevel records the level asked for and writes it),
// Debug, PlayerPrefs (kept in memory), Input (keys and touches that the host holds for one frame)
// and ExecuteInEditMode (does nothing).
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		/// <summary>Seconds of scaled time since the host's last reset.</summary>
		public static float time { get { return (float)EngineHost.now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}

		public static void Quit () {
			EngineHost.QuitAsked = true;
			Console.WriteLine("Quit");
		}

		internal static void Reset () {
			loadedLevel = 0;
			loadedLevelName = "";
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public enum KeyCode {
		Escape = 27,
		R = 114
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended,
		Canceled
	}

	public struct Touch {
		public TouchPhase phase { get; set; }
	}

	public static class Input {
		public static Touch[] touches { get { return EngineHost.touches; } }

		public static bool GetKeyDown (KeyCode key) {
			return EngineHost.keys.Contains(key);
		}

		public static bool GetKey (KeyCode key) {
			return EngineHost.keys.Contains(key);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute {
	}
}
