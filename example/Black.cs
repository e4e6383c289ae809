// Scene "Black", built in code as the engine would load it from its scene file: the objects that the
// scripts' fields name, with the components, tags and wiring that the code looks up. No art.
using UnityEngine;

public static class Black {
	/// <summary>
	/// Build runs inside Host.Load while loading is set, so no Awake fires during construction;
	/// once Build returns, every script in an active hierarchy gets its Awake.
	/// </summary>
	public static void Register () { Host.Register ("Black", Build); }

	/// <summary>
	/// Creates a named object under parent, or as a root when parent is null, at local (x, y, 0); a
	/// child's world position is its parent's position plus this offset.
	/// </summary>
	static GameObject Make (string name, GameObject parent, float x, float y) {
		GameObject g = new GameObject (name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, 0);
		return g;
	}

	// A sprite with a collider: every button, trigger, barrier and coin of the scene.
	static GameObject Solid (string name, GameObject parent, float x, float y, string tag = "Untagged") {
		GameObject g = Make (name, parent, x, y);
		g.tag = tag;
		g.AddComponent<tk2dSprite> ();
		// The collider is what lets Host.Tap and Host.Trigger reach the object's scripts; without
		// it they report that the object takes no tap or can't collide.
		g.AddComponent<BoxCollider> ();
		return g;
	}

	static tk2dSprite Sprite (string name, GameObject parent) { return Make (name, parent, 0, 0).AddComponent<tk2dSprite> (); }
	static tk2dTextMesh Text (string name, GameObject parent) { return Make (name, parent, 0, 0).AddComponent<tk2dTextMesh> (); }

	/// <summary>
	/// An object deactivated during the build gets no Awake or Start for its scripts, nor do its
	/// children, until SetActive (true) shows it again.
	/// </summary>
	static GameObject Hidden (GameObject g) {
		g.SetActive (false);
		return g;
	}

	static void Build () {
		// Clips hold only a name, and the printed music and effect lines report these names.
		AudioClip game = new AudioClip ("game"), titleMusic = new AudioClip ("title"), upSound = new AudioClip ("up"),
			downSound = new AudioClip ("down"), fall = new AudioClip ("fall"), endMusic = new AudioClip ("end"),
			again = new AudioClip ("again"), coin = new AudioClip ("gold"), die = new AudioClip ("die");

		GameObject camera = Make ("camera", null, 0, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		GameObject player = Solid ("player", null, -229.3f, 400, "Player");
		player.transform.localPosition = new Vector3 (-229.3f, 400, -1);
		player.AddComponent<tk2dSpriteAnimator> ().Play ("personrun");
		FollowPlayer follow = camera.AddComponent<FollowPlayer> ();
		follow.player = player;
		// The clouds and their trigger are children of the camera, so each keeps its offset from
		// the camera as the camera moves.
		follow.cloud1 = Solid ("cloud1", camera, 300, 400, "cloud");
		follow.cloud2 = Solid ("cloud2", camera, 0, 350, "cloud");
		follow.cloud3 = Solid ("cloud3", camera, -300, 300, "cloud");
		Solid ("cloudtrigger", camera, 0, 350).AddComponent<CloudAgain> ();

		// title is a shown root at the origin; ing, score, buttons and retry are children of the
		// camera that start hidden, so they travel with it and wake only when shown.
		GameObject title = Make ("title", null, 0, 0), ing = Hidden (Make ("ing", camera, 0, 0));
		GameObject score = Hidden (Make ("score", camera, 0, 0)), buttons = Hidden (Make ("buttons", camera, 0, 0));
		// end is a hidden root placed at y -1000 and does not follow the camera.
		GameObject retry = Hidden (Make ("retry", camera, 0, 0)), end = Hidden (Make ("end", null, 0, -1000));
		// banner and particle sit under end, so they count as shown only while end is; StartAll
		// and Top are both handed these same two objects.
		GameObject banner = Sprite ("banner", end).gameObject, particle = Make ("particle", end, 0, 0);
		RorA rora = camera.AddComponent<RorA> ();
		rora.tk2dcamera = camera;
		rora.title = title;
		rora.ing = ing;

		StartAll start = Solid ("start", title, 0, -100).AddComponent<StartAll> ();
		start.musicing = game;
		start.musictitle = titleMusic;
		start.ing = ing;
		start.title = title;
		start.score = score;
		start.updatascore = banner;
		start.particle = particle;
		// No field refers to these two text objects; only the scripts added to them act on them.
		Text ("best", title).gameObject.AddComponent<FirstScore> ();
		Text ("coins", title).gameObject.AddComponent<FirstGold> ();
		GameObject helpPanel = Solid ("helppanel", title, 0, 0);
		helpPanel.AddComponent<HelpDis> ();
		// helpPanel gets HelpDis before Hidden deactivates it, and the same object becomes
		// Help.help, so the help button holds a panel that is hidden from the start.
		Solid ("help", title, 200, -100).AddComponent<Help> ().help = Hidden (helpPanel);
		Solid ("exit", title, -200, -100).AddComponent<ExitTest> ();

		// distance sits under ing and gold under score, so their texts are printed only while
		// those panels are shown.
		tk2dTextMesh distance = Text ("distance", ing), gold = Text ("gold", score);
		Cover cover = Solid ("cover", ing, 0, 0).AddComponent<Cover> ();
		cover.musicing = game;
		cover.tip = Sprite ("tip", ing).gameObject;
		cover.player = player;
		cover.button = buttons;
		cover.score = score;
		cover.distance = distance;
		cover.help = Sprite ("helptip", ing);
		// The pause panel is hidden inside score, which is itself hidden, so it shows only when
		// both are active; pause and resume share it as pausl.
		GameObject pausePanel = Hidden (Make ("pausepanel", score, 0, 0));
		Solid ("pause", score, 400, 250).AddComponent<Pausl> ().pausl = pausePanel;
		Solid ("resume", pausePanel, 0, 0).AddComponent<Pstart> ().pausl = pausePanel;
		Solid ("sound", score, 450, 250).AddComponent<SoundAll> ().tk2dcamera = camera;

		tk2dTextMesh thisdistance = Text ("enddistance", end);
		Top top = Make ("top", end, 0, 0).AddComponent<Top> ();
		top.top1 = Text ("top1", end);
		top.top2 = Text ("top2", end);
		top.top3 = Text ("top3", end);
		top.updatascore = banner;
		top.particle = particle;
		Solid ("again", end, -100, -200).AddComponent<StartAgain> ();
		Solid ("back", end, 0, -200).AddComponent<Rstart> ();
		Solid ("share", end, 100, -200).AddComponent<Share> ();

		// These three retry sprites are shared by Select, UpPlayer, DownPlayer and Player as bg,
		// bg1 and bg2.
		GameObject bg = Sprite ("retry1", retry).gameObject, bg1 = Sprite ("retry2", retry).gameObject, bg2 = Sprite ("retry3", retry).gameObject;
		Select select = Solid ("select", retry, -250, 0).AddComponent<Select> ();
		select.gold = gold;
		select.again = retry;
		select.player = player;
		select.bg = bg;
		select.bg1 = bg1;
		select.bg2 = bg2;
		select.distance = distance;
		No no = Solid ("no", retry, 100, 0).AddComponent<No> ();
		no.again = retry;
		no.end = end;
		no.button = buttons;
		no.musicend = endMusic;
		no.thisdistance = thisdistance;
		no.tk2dcamera = camera;

		UpPlayer up = Solid ("up", buttons, -400, 100).AddComponent<UpPlayer> ();
		DownPlayer down = Solid ("down", buttons, -400, -100).AddComponent<DownPlayer> ();
		up.bg = down.bg = bg;
		up.bg1 = down.bg1 = bg1;
		up.bg2 = down.bg2 = bg2;
		up.player = down.player = player;
		up.end = down.end = end;
		up.button = down.button = buttons;
		up.thisdistance = down.thisdistance = thisdistance;
		up.musicup = upSound;
		down.musicdown = downSound;
		up.musicfall = down.musicfall = fall;
		up.musicend = down.musicend = endMusic;
		up.musicagain = down.musicagain = again;
		up.again = down.again = retry;
		up.a = down.a = buttons;
		// Only DownPlayer holds the up button, while both buttons hold the down button's object in
		// their down field.
		down.up = up.gameObject;
		up.down = down.down = down.gameObject;
		up.tk2dcamera = down.tk2dcamera = camera;

		Player p = player.AddComponent<Player> ();
		p.bg = bg;
		p.bg1 = bg1;
		p.bg2 = bg2;
		p.tk2dcamera = camera;
		p.musicgold = coin;
		p.musicdie = die;
		p.musicend = endMusic;
		p.musicagain = again;
		p.gold = gold;
		// The scenery sprites are roots at the origin with no collider, so they take no taps or
		// triggers.
		p.bar11 = Sprite ("bar11", null);
		p.bg11 = Sprite ("bg11", null);
		p.bg12 = Sprite ("bg12", null);
		p.bg21 = Sprite ("bg21", null);
		p.bg22 = Sprite ("bg22", null);
		p.bar31 = Sprite ("bar31", null);
		p.bg31 = Sprite ("bg31", null);
		p.bg32 = Sprite ("bg32", null);
		p.bg41 = Sprite ("bg41", null);
		p.bg42 = Sprite ("bg42", null);
		p.bar111 = Sprite ("bar111", null);
		p.bg111 = Sprite ("bg111", null);
		p.bg121 = Sprite ("bg121", null);
		p.bg211 = Sprite ("bg211", null);
		p.bg221 = Sprite ("bg221", null);
		p.bar311 = Sprite ("bar311", null);
		p.bg311 = Sprite ("bg311", null);
		p.bg321 = Sprite ("bg321", null);
		p.bg411 = Sprite ("bg411", null);
		p.bg421 = Sprite ("bg421", null);
		p.bg2light3 = Hidden (Make ("light", null, 0, 0));
		p.end = end;
		p.again = retry;
		p.button = buttons;
		p.up = up.gameObject;
		p.down = down.gameObject;
		p.thisdistance = thisdistance;

		// Three sections of 1024 in a loop of 3072; lanes at y 240, 60 and -120.
		BgMove s1 = Solid ("section1", null, 0, 0).AddComponent<BgMove> ();
		// bg is the section's own object, the parent of its barriers and coin; for example,
		// s2barrier1 at local (0, 240) under section2 at (1024, 0) sits at world (1024, 240).
		s1.bg = s1.gameObject;
		s1.barrier1 = Solid ("s1barrier1", s1.bg, 0, 60, "barrier").AddComponent<Barrier1> ();
		s1.barrier2 = Solid ("s1barrier2", s1.bg, 0, -120, "barrier").AddComponent<Barrier2> ();
		s1.award = Solid ("s1coin", s1.bg, 0, 240, "award").AddComponent<Award> ();
		BgMove34 s2 = Solid ("section2", null, 1024, 0).AddComponent<BgMove34> ();
		s2.bg = s2.gameObject;
		s2.barrier1 = Solid ("s2barrier1", s2.bg, 0, 240, "barrier").AddComponent<Barrier13> ();
		s2.barrier2 = Solid ("s2barrier2", s2.bg, 0, -120, "barrier").AddComponent<Barrier23> ();
		s2.award3 = Solid ("s2coin", s2.bg, 0, 60, "award").AddComponent<Barrier13> ();
		BgMove43 s3 = Solid ("section3", null, 2048, 0).AddComponent<BgMove43> ();
		s3.bg = s3.gameObject;
		s3.barrier1 = Solid ("s3barrier1", s3.bg, 0, 60, "barrier").AddComponent<Barrier13> ();
		s3.barrier2 = Solid ("s3barrier2", s3.bg, 0, 240, "barrier").AddComponent<Barrier23> ();
		s3.barrier3 = Solid ("s3barrier3", s3.bg, 0, -120, "barrier").AddComponent<Award> ();
		s3.award3 = Solid ("s3coin", s3.bg, 0, -120, "award").AddComponent<Barrier23> ();

		// Two more roots at the origin hold UmengManager and demo; neither has a collider.
		Make ("umeng", null, 0, 0).AddComponent<UmengManager> ();
		Make ("demo", null, 0, 0).AddComponent<demo> ();
	}
}
