// The engine's part: loads the prefs and scene "Black", runs frames, and takes taps, triggers, GUI
// clicks and waits as typed commands, one a line; after each it prints what the screen shows.
using System;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Show prints which of these objects are active in the hierarchy, in this order; each must
	/// exist in the scene, since the lookup result is used without a null check.
	/// </summary>
	static readonly string[] panels = { "ing", "score", "buttons", "pausepanel", "helppanel", "end", "retry", "banner", "particle", "light" };

	static void Main (string[] args) {
		string prefs = args.Length > 0 ? args[0] : "prefs.txt";
		Host.LoadPrefs (prefs);
		Black.Register ();
		Application.LoadLevel ("Black");
		// One frame after loading runs Start and a first Update of each enabled script before the
		// first state is printed.
		Host.Frame ();
		Show ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			string said = Do (w);
			// A returned message means the command was not carried out; only a command that
			// succeeds is followed by the printed state.
			if (said != null) Console.WriteLine (said);
			else Show ();
		}
		Host.SavePrefs (prefs);
	}

	// Carries out one command; says why when it can't.
	static string Do (string[] w) {
		float x, y;
		// wait runs its own frames: the seconds are rounded to whole 0.02 s steps, so wait 1 runs
		// 50 frames and wait 0.01 runs none.
		if (w[0] == "wait" && w.Length == 2 && float.TryParse (w[1], out x)) Host.Run (x);
		else if (w[0] == "pause") Host.SendAll ("OnApplicationPause", true);
		else if (w[0] == "click" && w.Length == 3 && float.TryParse (w[1], out x) && float.TryParse (w[2], out y)) Host.Click (x, y);
		else if (w[0] == "tap" && w.Length == 2) {
			GameObject g = Host.Find (w[1]);
			if (g == null) return "no object " + w[1];
			if (!Host.Tap (g)) return w[1] + " takes no tap now";
		} else if ((w[0] == "touch" || w[0] == "leave") && w.Length == 3) {
			GameObject a = Host.Find (w[1]), b = Host.Find (w[2]);
			if (a == null || b == null) return "no object " + (a == null ? w[1] : w[2]);
			if (!Host.Trigger (a, b, w[0] == "touch")) return w[1] + " and " + w[2] + " can't collide now";
		} else return "unknown command: " + string.Join (" ", w);
		// Every other accepted command, pause included, is followed by exactly one frame.
		if (w[0] != "wait") Host.Frame ();
		return null;
	}

	static void Show () {
		if (Host.quit) {
			Console.WriteLine ("the game quit");
			return;
		}
		GameObject p = Host.Find ("player");
		Console.WriteLine ("runner at " + p.transform.position + " " + p.GetComponent<tk2dSpriteAnimator> ().clip + " alpha " + p.GetComponent<tk2dSprite> ().color.a
			+ ", lane " + Player.lane + ", camera x " + Host.Find ("camera").transform.position.x.ToString ("F1") + ", title x " + Host.Find ("title").transform.position.x
			+ (Time.timeScale == 0 ? ", paused" : ""));
		Console.WriteLine ("shown: " + string.Join (" ", panels.Where (n => Host.Find (n).activeInHierarchy)));
		// Prints the texts of every active object whose text mesh is not empty, in the order the
		// objects were created.
		Console.WriteLine ("texts: " + string.Join (" | ", Host.objects.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<tk2dTextMesh> ())
			.Where (t => t != null && t.text != "").Select (t => t.text)));
		Console.WriteLine ("music: " + Sound ("BackgroundMusicController", false) + "; last effect: " + Sound ("AudioController", true));
	}

	static string Sound (string name, bool effect) {
		// A missing object or audio source is reported as none.
		GameObject g = Host.Find (name);
		AudioSource s = g == null ? null : g.GetComponent<AudioSource> ();
		if (s == null) return "none";
		// Music counts only while the source is playing; the effect is the last one-shot clip,
		// which Stop clears.
		AudioClip c = effect ? s.shot : s.isPlaying ? s.clip : null;
		return (c == null ? "none" : c.name) + " at volume " + s.volume;
	}
}
