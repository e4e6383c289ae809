/*
 * Plays the game through its test base class and checks each job end to end. Each test sets stored
 * preferences or static fields, drives taps, touches and simulated time through the host, and then
 * reads positions, texts, sprites, audio and the log. StartRun and Crash bring a test to a running
 * or ended state first. Several tests set a static value such as Cover.idistance, Player.igold or
 * Player.lane directly, so that a limit is reached without playing up to it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, numbered as in the jobs list.
public class Jobs : Game {
	[Fact]
	public void J01_TitleScreen () {
		// The stored best score and coin total are written before the first frame, so the title
		// screen shows them.
		PlayerPrefs.SetInt ("score", 12);
		PlayerPrefs.SetInt ("1gold", 7);
		Host.Frame ();
		Assert.Equal ("最高纪录 12", Text ("best"));
		Assert.Equal ("累计金币 7", Text ("coins"));
		Assert.Equal ("7枚", Text ("gold"));
		Assert.Equal ("title", Music ().clip.name);
		// Setting a non-zero distance here shows that pressing start puts the distance back to
		// zero.
		Cover.idistance = 9;
		Tap ("start");
		Assert.Equal (-1000, At ("title").x);
		Assert.True (Shown ("score") && Shown ("ing"));
		Assert.False (O ("banner").activeSelf || O ("particle").activeSelf);
		Assert.Equal (0, Cover.idistance);
	}

	[Fact]
	public void J02_StartRun () {
		// The player is still dropping in at 0.1 seconds, so it is above 242 and a tap on the
		// cover is refused.
		Host.Run (0.1f);
		Tap ("start");
		Assert.True (At ("player").y > 242);
		Assert.False (Tap ("cover"));
		// After 0.5 seconds in all the player has landed at y 240, and only then does the cover
		// accept a tap.
		Host.Run (0.4f);
		Assert.Equal (240, At ("player").y);
		Assert.True (Tap ("cover"));
		Assert.True (Player.playeractive);
		Assert.Equal ("game", Music ().clip.name);
		Assert.True (Shown ("buttons") && Shown ("score"));
		Assert.Equal (0, C<tk2dSprite> ("cover").color.a + C<tk2dSprite> ("tip").color.a + C<tk2dSprite> ("helptip").color.a);
		// The start x is -229.3 plus 0.5 plus the first step of 7.2; one more second at speed 360
		// adds 360, which gives 367.2.
		Near (-229.3f + 0.5f + 7.2f, At ("player").x);
		Host.Run (1);
		Near (-229.3f + 0.5f + 367.2f, At ("player").x);
		Assert.Equal ("5m", Text ("distance"));
		Assert.Equal (0, C<tk2dSprite> ("tip").color.a);
		Assert.True (Tap ("cover"));
		Host.Run (1);
		Assert.Equal ("10m", Text ("distance"));
	}

	[Fact]
	public void J03_RunAndCamera () {
		StartRun ();
		// The camera moves 360 a second with the runner, and the three clouds move 200, 280 and
		// 310 a second, so each drifts at its own rate.
		float camera = At ("camera").x, cloud1 = At ("cloud1").x, cloud2 = At ("cloud2").x, cloud3 = At ("cloud3").x;
		Host.Run (1);
		Near (camera + 360, At ("camera").x);
		Near (cloud1 + 200, At ("cloud1").x);
		Near (cloud2 + 280, At ("cloud2").x);
		Near (cloud3 + 310, At ("cloud3").x);
		// After a crash the camera stays where it is.
		Touch ("player", "s1barrier1");
		camera = At ("camera").x;
		cloud2 = At ("cloud2").x;
		Host.Run (1);
		Assert.Equal (camera, At ("camera").x);
		// Leaving the cloud trigger moves the cloud 1000 further along.
		Host.Trigger (O ("cloud2"), O ("cloudtrigger"), false);
		Assert.Equal (cloud2 + 1000, At ("cloud2").x);
	}

	[Fact]
	public void J04_SpeedAndTheme () {
		StartRun ();
		// The speed stays 360 up to 220 metres and rises to 420 at 221; it rises again to 480 at
		// 441, and each rise also switches the sprites of the themed bars and backgrounds.
		Cover.idistance = 220;
		Host.Frame ();
		Assert.Equal (360, Player.speed);
		Cover.idistance = 221;
		Host.Frame ();
		Assert.Equal (420, Player.speed);
		Assert.True (Shown ("light"));
		Assert.Equal ("bar2 2 5 2 5 bar2 2 5 2 5", Sprites ("bar111 bg111 bg121 bg211 bg221 bar311 bg311 bg321 bg411 bg421"));
		// At 221 metres every sprite of this second set has an empty name.
		Assert.Equal ("         ", Sprites ("bar11 bg11 bg12 bg21 bg22 bar31 bg31 bg32 bg41 bg42"));
		Cover.idistance = 440;
		Host.Frame ();
		Assert.Equal (420, Player.speed);
		Cover.idistance = 441;
		Host.Frame ();
		Assert.Equal (480, Player.speed);
		Assert.Equal ("bar1 3 6 3 6 bar1 3 6 3 6", Sprites ("bar11 bg11 bg12 bg21 bg22 bar31 bg31 bg32 bg41 bg42"));
	}

	/// <summary>
	/// Joins the sprite names of the space-separated objects in the given order, so that a whole
	/// scenery set can be compared as one string.
	/// </summary>
	static string Sprites (string names) {
		return string.Join (" ", names.Split (' ').Select (n => C<tk2dSprite> (n).spriteName));
	}

	[Fact]
	public void J05_LaneSwitch () {
		StartRun ();
		Vector3 p = At ("player");
		// Starting in lane 3, one step down moves the player 17 forward and down to y 60 in lane
		// 2. The run and button sprites go back to their idle names after 0.2 seconds.
		Tap ("down");
		Assert.Equal (p.x + 17, At ("player").x);
		Assert.Equal (60, At ("player").y);
		Assert.Equal (2, Player.lane);
		Assert.Equal ("down", Effect ());
		Assert.Equal ("personrundown", Anim ());
		// The effects volume is 0.5 when the sound is on.
		Assert.Equal (0.5f, C<AudioSource> ("AudioController").volume);
		Assert.Equal ("buttondown", C<tk2dSprite> ("down").spriteName);
		Host.Run (0.2f);
		Assert.Equal ("personrun", Anim ());
		Assert.Equal ("buttondown1", C<tk2dSprite> ("down").spriteName);
		Tap ("up");
		Assert.Equal (240, At ("player").y);
		Assert.Equal (3, Player.lane);
		Assert.Equal ("up", Effect ());
		Assert.Equal ("personrunup", Anim ());
		Assert.Equal ("buttonup", C<tk2dSprite> ("up").spriteName);
		Host.Run (0.2f);
		Assert.Equal ("personrun", Anim ());
		Assert.Equal ("buttonup1", C<tk2dSprite> ("up").spriteName);
	}

	[Fact]
	public void J06_FallOutOfTheLanes () {
		StartRun ();
		// With 99 coins, one short of the 100 that the retry panel needs, going up from the top
		// lane ends the run directly.
		Player.igold = 99;
		Tap ("up");
		Assert.Equal ("fall", Effect ());
		Assert.False (Player.playeractive || C<BoxCollider> ("up").enabled || C<BoxCollider> ("down").enabled);
		Assert.Equal ("persondie", Anim ());
		Host.Run (1);
		Assert.Equal ("persondie", Anim ());
		Assert.True (Shown ("end"));
		Host.Run (0.6f);
		// The fallen player ends at y -800.
		Assert.Equal (-800, At ("player").y);
		AssertEnd (99);
	}

	[Fact]
	public void J07_Coin () {
		StartRun ();
		Touch ("player", "s1coin");
		Assert.Equal (0, C<tk2dSprite> ("s1coin").color.a);
		Assert.Equal ("1枚", Text ("gold"));
		Assert.Equal ("gold", Effect ());
	}

	[Fact]
	public void J08_Crash () {
		StartRun ();
		Tap ("down");
		Touch ("player", "s1barrier1");
		Assert.False (Player.playeractive || C<BoxCollider> ("up").enabled || C<BoxCollider> ("down").enabled);
		Host.Run (0.2f);
		Assert.Equal ("die", Effect ());
		Assert.Equal ("persondie1", Anim ());
		Host.Run (0.4f);
		Assert.Equal ("persondieend", Anim ());
		// The end panel appears between 2.0 and 2.1 seconds after the crash.
		Host.Run (1.4f);
		Assert.False (Shown ("end"));
		Host.Run (0.1f);
		Assert.True (Shown ("end"));
		Host.Run (0.6f);
		AssertEnd (0);
	}

	[Fact]
	public void J09_SectionRecycle () {
		Host.Frame ();
		// The coins are made invisible and every obstacle is moved to x 1000, so the checks below
		// show what the recycle resets.
		C<tk2dSprite> ("s1coin").color = C<tk2dSprite> ("s2coin").color = C<tk2dSprite> ("s3coin").color = new Color (1, 1, 1, 0);
		string[] placed = { "s1barrier1", "s1barrier2", "s1coin", "s2barrier1", "s2barrier2", "s2coin", "s3barrier1", "s3barrier2", "s3barrier3", "s3coin" };
		foreach (string n in placed) O (n).transform.localPosition = new Vector3 (1000, 0, 0);
		foreach (string s in new[] { "section1", "section2", "section3" }) {
			float x = At (s).x;
			Touch ("player", s);
			// Touching a section moves it 3072 forward.
			Assert.Equal (x + 3072, At (s).x);
		}
		// Each placed object must land inside its own range, for example s1coin between -250 and
		// 109.
		int[] low = { 100, -260, -250, -50, 250, -50, -50, 250, -250, 250 }, high = { 299, -101, 400, 109, 349, 109, 109, 349, 400, 349 };
		for (int n = 0; n < placed.Length; n++) Assert.InRange (O (placed[n]).transform.localPosition.x, low[n], high[n]);
		// Each of the three coins is visible again, so the alphas add up to 3.
		Assert.Equal (3, C<tk2dSprite> ("s1coin").color.a + C<tk2dSprite> ("s2coin").color.a + C<tk2dSprite> ("s3coin").color.a);
	}

	[Fact]
	public void J10_Revive () {
		StartRun ();
		Tap ("down");
		// 130 coins is enough for the retry panel; after the two taps on select, 30 coins are
		// left.
		Player.igold = 130;
		ClearRetry ();
		Touch ("player", "s1barrier1");
		Host.Run (2.14f);
		AssertRetry (130);
		Assert.Equal ("personrun", Anim ());
		Host.Run (0.4f);
		Assert.Equal (-800, At ("player").y);
		int metres = Cover.idistance;
		Tap ("select");
		Tap ("select");
		Assert.Equal ("30枚", Text ("gold"));
		Assert.Equal (0, C<tk2dSprite> ("retry1").color.a + C<tk2dSprite> ("retry2").color.a + C<tk2dSprite> ("retry3").color.a);
		Assert.True (Player.playeractive);
		Assert.Equal (3, Player.lane);
		// The revived runner is shown at alpha 0.3 and cannot hit s2barrier1; after 2.4 more
		// seconds it is solid again.
		Assert.Equal (0.3f, C<tk2dSprite> ("player").color.a);
		Host.Run (0.6f);
		Assert.Equal (240, At ("player").y);
		// The 0.6 seconds after the revive add 3 metres.
		Assert.Equal ((metres + 3) + "m", Text ("distance"));
		Assert.False (Touch ("player", "s2barrier1"));
		Assert.True (Player.playeractive);
		Host.Run (2.4f);
		Assert.Equal (1, C<tk2dSprite> ("player").color.a);
		Assert.True (C<BoxCollider> ("s2barrier1").enabled);
		Touch ("player", "s2barrier1");
		metres = Cover.idistance;
		// After the second crash the distance stops growing.
		Host.Run (1);
		Assert.Equal (metres, Cover.idistance);
		// With 30 coins a tap on select changes nothing, because 30 is below the 100 needed.
		Tap ("select");
		Assert.Equal (30, Player.igold);
	}

	[Fact]
	public void J11_Decline () {
		StartRun ();
		Player.igold = 100;
		ClearRetry ();
		Tap ("down");
		// Three steps down from lane 3 go to lanes 2 and 1 and then off the bottom, which is a
		// fall.
		Tap ("down");
		Tap ("down");
		Host.Run (1.04f);
		AssertRetry (100);
		Assert.True (Shown ("buttons"));
		Tap ("no");
		Assert.False (Shown ("retry") || Shown ("buttons"));
		Host.Run (0.6f);
		Assert.Equal (new Vector3 (At ("camera").x, 0, 0), At ("end"));
		Assert.Equal (Cover.idistance + " m", Text ("enddistance"));
		Assert.Equal (3, Player.lane);
		// Declining the retry stores the 100 coins as the coin total.
		Assert.Equal (100, PlayerPrefs.GetInt ("1gold"));
		Assert.Equal ("end", Music ().clip.name);
	}

	[Fact]
	public void J12_TopThreeAndBest () {
		Crash (0);
		Cover.idistance = 12;
		Host.Frame ();
		// The three best distances are shown with a number, a colon and four spaces; a run of 12
		// goes above the earlier 5 and 0.
		Assert.Equal ("1:    12|2:    5|3:    0", Text ("top1") + "|" + Text ("top2") + "|" + Text ("top3"));
		Assert.True (Shown ("banner") && Shown ("particle"));
		Assert.Equal (12, PlayerPrefs.GetInt ("2high"));
		Assert.Equal (12, PlayerPrefs.GetInt ("score"));
		FirstScore best = C<FirstScore> ("best");
		best.UpdateScore (30);
		// The best score only goes up: 20 after 30 leaves 30.
		best.UpdateScore (20);
		Assert.Equal ("最高纪录 30", Text ("best"));
		Assert.Equal (30, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void J13_PlayAgain () {
		Crash (3);
		Host.Run (0.6f);
		GameObject music = O ("BackgroundMusicController");
		// Playing again puts the time scale, lane and distance back to 1, 3 and 0. The music
		// object is the same one after the scene loads.
		Time.timeScale = 0.5f;
		Player.lane = 1;
		Assert.True (Tap ("again"));
		Assert.Equal ("Black", Application.loadedLevelName);
		Assert.Equal (-800, At ("title").x);
		Assert.True (Shown ("ing"));
		Assert.Equal (0, Cover.idistance);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (3, Player.lane);
		Assert.Equal ("3枚", Text ("gold"));
		Assert.Same (music, O ("BackgroundMusicController"));
		Assert.True (Music ().isPlaying);
		Host.Run (0.5f);
		Assert.True (Tap ("cover"));
		Assert.True (Shown ("score") && Shown ("buttons"));
	}

	[Fact]
	public void J14_BackToTitle () {
		Crash (0);
		Time.timeScale = 0.5f;
		Player.lane = 1;
		// Going back sets the status from Again to Recverse and brings the title back to x 0.
		RorA.gameStatus = GameStatus.Again;
		Assert.True (Tap ("back"));
		Assert.Equal (GameStatus.Recverse, RorA.gameStatus);
		Assert.Equal (0, At ("title").x);
		Assert.False (Shown ("ing"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (3, Player.lane);
	}

	[Fact]
	public void J15_Pause () {
		StartRun ();
		Tap ("pause");
		Assert.True (Shown ("pausepanel"));
		Vector3 runner = At ("player"), camera = At ("camera");
		int metres = Cover.idistance;
		Host.Run (1);
		Assert.Equal (runner, At ("player"));
		Assert.Equal (camera, At ("camera"));
		Assert.Equal (metres, Cover.idistance);
		Tap ("resume");
		Assert.False (Shown ("pausepanel"));
		Host.Run (1);
		Assert.True (At ("player").x > runner.x + 300);
		// One second of running after the resume adds 5 metres, the same as at the start of a run.
		Assert.Equal (metres + 5, Cover.idistance);
	}

	[Fact]
	public void J16_Help () {
		Tap ("help");
		Assert.True (Shown ("helppanel"));
		Tap ("helppanel");
		Assert.False (Shown ("helppanel"));
	}

	[Fact]
	public void J17_SoundToggle () {
		// Each tap on the sound button adds 1 to the stored count, 2 to 3 to 4, and sets both
		// stored states to 0 or 1.
		PlayerPrefs.SetInt ("sound1", 2);
		Tap ("start");
		Assert.Equal (0.4f, Music ().volume);
		Tap ("sound");
		AudioSource effects = C<AudioSource> ("AudioController");
		Assert.Equal (0, Music ().volume + effects.volume);
		Assert.Equal ("nosound", C<tk2dSprite> ("sound").spriteName);
		Assert.Equal ("0 0 3", PlayerPrefs.GetInt ("Game_BGMusicState") + " " + PlayerPrefs.GetInt ("Game_SoundEffectState") + " " + PlayerPrefs.GetInt ("sound1"));
		Tap ("sound");
		Assert.Equal (0.4f, Music ().volume);
		Assert.Equal (0.5f, effects.volume);
		Assert.Equal ("sound", C<tk2dSprite> ("sound").spriteName);
		Assert.Equal ("1 1 4", PlayerPrefs.GetInt ("Game_BGMusicState") + " " + PlayerPrefs.GetInt ("Game_SoundEffectState") + " " + PlayerPrefs.GetInt ("sound1"));
	}

	[Fact]
	public void J18_ReviewFlag () {
		PlayerPrefsController prefs = PlayerPrefsController.Instance;
		Assert.Equal (ReviewState.Off, prefs.reviewState);
		Assert.True (PlayerPrefs.HasKey ("Game_BGMusicState") && PlayerPrefs.HasKey ("Game_SoundEffectState") && PlayerPrefs.HasKey ("Game_ReviewState"));
		// Starting from Off, two calls leave the state On, which is stored as 1.
		prefs.ChangeReviewState ();
		prefs.ChangeReviewState ();
		Assert.Equal (ReviewState.On, prefs.reviewState);
		Assert.Equal (1, PlayerPrefs.GetInt ("Game_ReviewState"));
	}

	[Fact]
	public void J19_Exit () {
		Host.Frame ();
		Assert.True (Tap ("exit"));
		// Exiting quits the host and writes the kill line to the log.
		Assert.True (Host.quit);
		Assert.Contains ("Umeng kill", log.ToString ());
	}

	[Fact]
	public void J20_Share () {
		Crash (0);
		Tap ("share");
		// The two shared text fields must not be the placeholder X text.
		Assert.Matches ("Share: [^X|]+ \\| [^X|]+ \\| http://www.baidu.com", log.ToString ());
	}

	[Fact]
	public void J21_AnalyticsAndFeedback () {
		// The resume line is logged before the first frame.
		Assert.StartsWith ("Umeng resume", log.ToString ());
		Host.Frame ();
		Assert.Equal ("YOUR_UMENG_APP_KEY 360", Umeng.Analytics.AppKey + " " + Umeng.Analytics.ChannelId);
		Assert.Contains ("Umeng level Game", log.ToString ());
		Host.SendAll ("OnApplicationPause", true);
		Host.SendAll ("OnApplicationPause", false);
		Assert.EndsWith ("Umeng pause\nUmeng resume YOUR_UMENG_APP_KEY 360\n", log.ToString ());
		// Clicking at (50, 25) shares the placeholder text, and clicking at (50, 75) opens the
		// feedback view.
		Host.Click (50, 25);
		Assert.Contains ("Share: XXX | XXXX | http://www.baidu.com", log.ToString ());
		Host.Click (50, 75);
		Assert.EndsWith ("currentActivity.ShowFeedback()\n", log.ToString ());
	}
}
