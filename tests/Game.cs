using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test is a fresh launch: no objects or prefs, the game's statics as at start, and scene
// "Black" loaded as the example loads it. Taps and triggers are followed by one frame, as there.
public abstract class Game {
	protected StringWriter log = new StringWriter ();

	protected Game () {
		Host.Reset ();
		Player.playeractive = false;
		Player.speed = Player.igold = Cover.idistance = SoundAll.i = 0;
		Player.i = 3;
		RorA.gameStatus = GameStatus.Recverse;
		typeof (PlayerPrefsController).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		Umeng.Analytics.AppKey = Umeng.Analytics.ChannelId = null;
		Console.SetOut (log);
		Black.Register ();
		Application.LoadLevel ("Black");
	}

	protected static GameObject O (string name) { return Host.Find (name); }
	protected static T C<T> (string name) where T : Component { return O (name).GetComponent<T> (); }
	protected static Vector3 At (string name) { return O (name).transform.position; }
	protected static bool Shown (string name) { return O (name).activeInHierarchy; }
	protected static string Text (string name) { return C<tk2dTextMesh> (name).text; }
	protected static string Anim () { return C<tk2dSpriteAnimator> ("player").clip; }
	protected static AudioSource Music () { return C<AudioSource> ("BackgroundMusicController"); }
	protected static string Effect () { AudioClip c = C<AudioSource> ("AudioController").shot; return c == null ? null : c.name; }

	protected static void Near (float want, float got) { Assert.InRange (got, want - 0.05f, want + 0.05f); }

	protected static bool Tap (string name) {
		bool taken = Host.Tap (O (name));
		Host.Frame ();
		return taken;
	}

	protected static bool Touch (string a, string b) {
		bool taken = Host.Trigger (O (a), O (b), true);
		Host.Frame ();
		return taken;
	}

	// The runner has dropped in, start and cover are tapped: a run under way in lane 3.
	protected static void StartRun () {
		Host.Run (0.5f);
		Tap ("start");
		Assert.True (Tap ("cover"));
	}

	// A run that ends on a barrier, until the end panel (or, with 100 coins, the retry panel) is in.
	protected static void Crash (int coins) {
		StartRun ();
		Player.igold = coins;
		Touch ("player", "s1barrier1");
		Host.Run (2.8f);
	}
}
