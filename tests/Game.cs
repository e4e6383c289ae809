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
		Player.speed = Player.igold = Cover.idistance = SoundAll.taps = 0;
		Player.lane = 3;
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

	// The end panel in, 0.6 s after a run with under 100 coins has ended.
	protected static void AssertEnd (int coins) {
		Assert.Equal (new Vector3 (At ("camera").x, 0, 0), At ("end"));
		Assert.Equal (Cover.idistance + " m", Text ("enddistance"));
		Assert.Equal (3, Player.lane);
		Assert.False (Shown ("buttons") || Shown ("retry"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("1gold"));
		Assert.Null (Effect ());
		Assert.Equal ("end", Music ().clip.name);
	}

	protected static void ClearRetry () {
		foreach (string n in new[] { "retry1", "retry2", "retry3" }) C<tk2dSprite> (n).color = new Color (1, 1, 1, 0);
	}

	// The retry panel in, just after a run with 100 coins or more has ended: its sprites (cleared
	// before) opaque, the panel scaled up to 1.2 and back to 1.
	protected static void AssertRetry (int coins) {
		Assert.True (Shown ("retry"));
		Assert.True (O ("retry").transform.localScale.x > 1);
		Assert.Equal ("again", Effect ());
		Assert.Equal (coins, PlayerPrefs.GetInt ("1gold"));
		Host.Run (0.6f);
		Assert.Equal (new Vector3 (1, 1, 1), O ("retry").transform.localScale);
		Assert.Equal (3, C<tk2dSprite> ("retry1").color.a + C<tk2dSprite> ("retry2").color.a + C<tk2dSprite> ("retry3").color.a);
		Assert.False (Shown ("end"));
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
		Host.Run (1);
		Player.igold = coins;
		Touch ("player", "s1barrier1");
		Host.Run (2.8f);
	}
}
