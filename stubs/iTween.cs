// Stand-in for the iTween tween library: a small working replacement with the calls the scripts make.
// A tween is a component on its target that moves the position (or the scale) to the target value
// over scaled time, ends exactly there and removes itself; a new tween of the same kind on the same
// object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutBack }
	public enum LoopType { none }

	bool scale;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease;

	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable ();
		for (int n = 0; n + 1 < args.Length; n += 2) h[args[n]] = args[n + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		float time = args.ContainsKey ("time") ? (float)args["time"] : 1f;
		EaseType ease = args.ContainsKey ("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		Begin (target, false, (Vector3)args["position"], time, ease);
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Begin (target, false, position, time, EaseType.linear);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time) {
		Begin (target, true, scale, time, EaseType.linear);
	}

	static void Begin (GameObject target, bool scale, Vector3 to, float time, EaseType ease) {
		foreach (Component c in target.components.ToArray ())
			if (c is iTween && ((iTween)c).scale == scale) Destroy (c);
		iTween t = target.AddComponent<iTween> ();
		t.scale = scale;
		t.from = scale ? target.transform.localScale : target.transform.position;
		t.to = to;
		t.time = time;
		t.ease = ease;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min (elapsed / time, 1);
		Vector3 v = t >= 1 ? to : from + (to - from) * Ease (t);
		if (scale) transform.localScale = v;
		else transform.position = v;
		if (t >= 1) Destroy (this);
	}

	float Ease (float t) {
		if (ease == EaseType.linear) return t;
		// In, out and back: a small overshoot at both ends.
		const float s = 1.70158f * 1.525f;
		t *= 2;
		if (t < 1) return 0.5f * t * t * ((s + 1) * t - s);
		t -= 2;
		return 0.5f * (t * t * ((s + 1) * t + s) + 2);
	}
}
