/*
 * Plain stand-in of the Unity 4 engine, which can't run here: touch input, screen, time, saved
 * preferences, scene loading, IMGUI labels, the console and the Android bridge. Beyond Unity's API
 * it has only Input.SetTouches, which feeds the touches of the frames to come, and the lists in which
 * GUI.labels and AndroidJavaObject.calls keep what would be drawn or sent.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input {
		static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches [index]; }

		// The touches of the frames to come; none clears them.
		public static void SetTouches (params Touch[] frameTouches) { touches = frameTouches; }
	}

	public sealed class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 720, height = 1280;
		public static int sleepTimeout;
	}

	public static class Time {
		public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f, time;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints [key] = value; }
		public static void Save () { }
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		// There are no scenes to load: the level's index is kept, and every object not kept by DontDestroyOnLoad is destroyed.
		public static void LoadLevel (int index) {
			loadedLevel = index;
			foreach (GameObject g in GameObject.all.ToArray ()) if (g && !g.kept) g.Destroy ();
		}
	}

	public class GUIStyle {
		public int fontSize;
	}

	public static class GUI {
		// The labels of the current frame: nothing is drawn.
		public static readonly List<(Rect position, string text)> labels = new List<(Rect position, string text)> ();

		public static void Label (Rect position, string text, GUIStyle style) { labels.Add ((position, text)); }
	}

	// The Android side isn't here: each call is kept, method and arguments in order, and answers default(T).
	public class AndroidJavaObject {
		public readonly List<(string method, object[] args)> calls = new List<(string method, object[] args)> ();

		public T Call<T> (string methodName, params object[] args) {
			calls.Add ((methodName, args));
			return default (T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { }

		public T GetStatic<T> (string fieldName) { return (T) (object) new AndroidJavaObject (); }
	}
}
