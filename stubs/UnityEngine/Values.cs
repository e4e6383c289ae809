// Stand-in for the Unity engine (4.x API): values, time, prefs, scenes, resources, GUI and audio as
// the scripts call them. Sound is not played: an AudioSource keeps what it plays for the host to show.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random {
		static System.Random rng = new System.Random ();
		public static int Range (int min, int max) { return rng.Next (min, max); }
		public static float Range (float min, float max) {
			return min + (max - min) * rng.Next (int.MaxValue) / (int.MaxValue - 1f);
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static int GetInt (string key) { int v; return values.TryGetValue (key, out v) ? v : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static void LoadLevel (string name) { Host.Load (name); }
		public static void Quit () {
			Host.SendAll ("OnApplicationQuit");
			Host.quit = true;
		}
	}

	public static class Resources {
		// An asset of the game's Resources folder, copied next to the build; null when there is none.
		public static Object Load (string path) {
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists (dir) || Directory.GetFiles (dir, path + ".*").Length == 0) return null;
			// Any matching file gives an AudioClip here, whereas the engine returns the asset of
			// whatever type the file holds.
			return new AudioClip (path);
		}
	}

	public static class GUI {
		public static bool Button (Rect position, string text) {
			// Nothing is drawn here, and a button counts as clicked only during Host.Click, when
			// the click point lies inside its rectangle.
			return Host.click.HasValue && position.Contains (Host.click.Value);
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip, shot;
		public float volume = 1, time;
		public bool loop, playOnAwake = true, isPlaying;
		public void Play () { isPlaying = true; time = 0; }
		public void Stop () { isPlaying = false; shot = null; }
		public void PlayOneShot (AudioClip clip) { shot = clip; }
	}
}
