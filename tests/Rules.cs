/*
 * Tests the limits that the jobs depend on: lane bounds, the retry coin threshold, the distances
 * where the lane step changes, how the top three scores move, and the music and effect
 * controllers.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, at their limits.
public class Rules : Game {
	[Fact]
	public void LanesEndBelowTheBottomOneOnly () {
		StartRun ();
		Player.igold = 5;
		Tap ("down");
		Tap ("down");
		Tap ("up");
		// Down, down, up, down goes through lanes 2, 1, 2 and 1, so only the step below lane 1 is
		// a fall.
		Tap ("down");
		Assert.Equal (1, Player.lane);
		Assert.True (Player.playeractive);
		Tap ("down");
		Assert.False (Player.playeractive);
		Assert.Equal ("persondie", Anim ());
		Assert.Equal ("fall", Effect ());
		Host.Run (1.6f);
		Assert.Equal ("persondie", Anim ());
		Assert.Equal (-800, At ("player").y);
		AssertEnd (5);
	}

	[Fact]
	public void HundredCoinsShowTheRetryPanel () {
		StartRun ();
		// Exactly 100 coins is enough for the retry panel.
		Player.igold = 100;
		ClearRetry ();
		Tap ("up");
		Host.Run (1.04f);
		AssertRetry (100);
		Assert.Equal ("personrun", Anim ());
	}

	[Fact]
	public void LaneStepGrowsAt220And450 () {
		StartRun ();
		// The step forward on a lane change is 19 at 220 and 449 metres and 21 at 450.
		int[] steps = { 19, 19, 21, 21 };
		int[] metres = { 220, 449, 450, 450 };
		for (int n = 0; n < 4; n++) {
			Cover.idistance = metres[n];
			float x = At ("player").x;
			Tap (n % 2 == 0 ? "down" : "up");
			Assert.Equal (x + steps[n], At ("player").x);
		}
	}

	[Fact]
	public void TopMovesOnlyOnStrictlyGreaterDistances () {
		PlayerPrefs.SetInt ("2high", 10);
		PlayerPrefs.SetInt ("2mid", 5);
		PlayerPrefs.SetInt ("2low", 2);
		Crash (0);
		// A run goes into the top three only when it is strictly greater than a stored value. 3
		// replaces the low 2; 7 goes above 5, which moves 5 down; 11 moves all three down, and
		// only a new high shows the banner.
		int[] runs = { 10, 5, 2, 3, 7, 11 };
		string[] tops = { "10 5 2", "10 5 2", "10 5 2", "10 5 3", "10 7 5", "11 10 7" };
		for (int n = 0; n < runs.Length; n++) {
			Cover.idistance = runs[n];
			Host.Frame ();
			Assert.Equal (tops[n], PlayerPrefs.GetInt ("2high") + " " + PlayerPrefs.GetInt ("2mid") + " " + PlayerPrefs.GetInt ("2low"));
			Assert.Equal (n == 5, Shown ("banner"));
		}
	}

	[Fact]
	public void MusicAndEffectControllers () {
		PlayerPrefs.SetInt ("Game_BGMusicState", 0);
		PlayerPrefs.SetInt ("Game_SoundEffectState", 1);
		Host.Frame ();
		Assert.Equal (0, Music ().volume);
		Tap ("start");
		Tap ("sound");
		// With stored music off and effects on, one tap turns the music on at 0.3 and the effects
		// off.
		Assert.Equal (0.3f, Music ().volume);
		Assert.Equal (0, C<AudioSource> ("AudioController").volume);
		AudioClip title = Music ().clip;
		Music ().time = 5;
		// Playing the clip that is already loaded keeps its position at 5.
		BackgroundMusicController.Instance.Play (title);
		Assert.Equal (5, Music ().time);
		EffectMusicController effects = EffectMusicController.Instance;
		O ("camera").transform.position = new Vector3 (50, 0, -10);
		effects.Play (title);
		// The effect source is moved to the camera position each time it plays.
		Assert.Equal (new Vector3 (50, 0, -10), At ("AudioController"));
		O ("camera").transform.position = new Vector3 (80, 0, -10);
		effects.PlayButtonAudio ();
		Assert.Equal ("button_click", Effect ());
		Assert.Equal (new Vector3 (80, 0, -10), At ("AudioController"));
		effects.Stop ();
		Assert.Null (Effect ());
	}
}
