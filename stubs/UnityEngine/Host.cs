// Stand-in for the Unity engine's player loop: the host's side, which the example and the tests
// drive and src/ never calls. It loads scenes through registered builders, runs frames of a fixed
// step (Awake, Start, Update, invokes, coroutines), and delivers taps, triggers, GUI clicks and
// application messages to the scripts by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public const float step = 0.02f;
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static bool loading;
		internal static double now;
		internal static List<Routine> routines = new List<Routine> ();
		internal static Vector3? click;
		static int frame;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator it;
			public double at;
			public int frame;
			public bool done;
		}

		public static void Register (string scene, Action build) { scenes[scene] = build; }

		public static void Load (string scene) {
			foreach (GameObject g in objects.ToArray ()) {
				Transform root = g.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) Kill (g);
			}
			Application.loadedLevelName = scene;
			loading = true;
			try { scenes[scene] (); } finally { loading = false; }
			Wake ();
		}

		public static void Reset () {
			foreach (GameObject g in objects.ToArray ()) Kill (g);
			routines.Clear ();
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1;
			quit = false;
			Application.loadedLevelName = "";
		}

		public static GameObject Find (string name) {
			return objects.Find (g => g.name == name);
		}

		internal static void Kill (GameObject g) {
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform t in g.transform.children.ToArray ()) Kill (t.gameObject);
			objects.Remove (g);
		}

		// Awake for every script whose object has become active in the hierarchy.
		internal static void Wake () {
			foreach (MonoBehaviour b in Scripts (false))
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
		}

		static List<MonoBehaviour> Scripts (bool enabledOnly) {
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour && (!enabledOnly || ((MonoBehaviour)c).enabled)) found.Add ((MonoBehaviour)c);
			return found;
		}

		static object Call (MonoBehaviour b, string message, params object[] args) {
			if (b.destroyed) return null;
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			object[] given = m.GetParameters ().Length == 0 ? null : args;
			return m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, given, null);
		}

		public static void Send (GameObject g, string message, params object[] args) {
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour) Call ((MonoBehaviour)c, message, args);
		}

		public static void SendAll (string message, params object[] args) {
			foreach (MonoBehaviour b in Scripts (false)) Call (b, message, args);
		}

		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds / step); n > 0 && !quit; n--) Frame ();
		}

		public static void Frame () {
			frame++;
			// Every frame advances by a fixed step of 0.02 s times the time scale here, while the
			// engine's frames take varying real time; in both, a time scale of 0 stops scaled
			// time.
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts (true))
				if (b.awoken && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in Scripts (true))
				if (b.started) Call (b, "Update");
			foreach (Routine r in routines.ToArray ())
				if (!r.done && !r.owner.destroyed && r.frame != frame && now >= r.at - 1e-5) Resume (r);
			routines.RemoveAll (r => r.done || r.owner.destroyed);
		}

		internal static void StartCoroutine (MonoBehaviour b, string name) {
			IEnumerator it = Call (b, name) as IEnumerator;
			if (it != null) Begin (b, name, it);
		}

		internal static void Later (MonoBehaviour b, string name, float delay) {
			Begin (b, "", Delay (b, name, delay));
		}

		static IEnumerator Delay (MonoBehaviour b, string name, float delay) {
			yield return new WaitForSeconds (delay);
			Call (b, name);
		}

		static void Begin (MonoBehaviour b, string name, IEnumerator it) {
			Routine r = new Routine { owner = b, name = name, it = it };
			routines.Add (r);
			Resume (r);
		}

		static void Resume (Routine r) {
			r.frame = frame;
			if (!r.it.MoveNext ()) {
				r.done = true;
				return;
			}
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.at = now + (w == null ? 0 : w.seconds);
		}

		// An object takes taps and triggers only while it is shown and its collider is on.
		static bool Collides (GameObject g) {
			Collider c = g.GetComponent<Collider> ();
			return g.activeInHierarchy && c != null && c.enabled;
		}

		public static bool Tap (GameObject g) {
			if (!Collides (g)) return false;
			Send (g, "OnMouseUpAsButton");
			return true;
		}

		// Trigger enter or exit between two objects, to each side.
		public static bool Trigger (GameObject a, GameObject b, bool enter) {
			// Here any two shown objects with enabled colliders exchange trigger messages, whereas
			// the engine sends them only when at least one collider is a trigger and a rigidbody
			// is involved.
			if (!Collides (a) || !Collides (b)) return false;
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			Send (a, message, b.GetComponent<Collider> ());
			Send (b, message, a.GetComponent<Collider> ());
			return true;
		}

		public static void Click (float x, float y) {
			click = new Vector3 (x, y, 0);
			SendAll ("OnGUI");
			click = null;
		}

		public static void LoadPrefs (string path) {
			if (!File.Exists (path)) return;
			foreach (string line in File.ReadAllLines (path)) {
				int eq = line.LastIndexOf ('=');
				if (eq > 0) PlayerPrefs.values[line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
			}
		}

		public static void SavePrefs (string path) {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> p in PlayerPrefs.values) lines.Add (p.Key + "=" + p.Value);
			File.WriteAllLines (path, lines);
		}
	}
}
