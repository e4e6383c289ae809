// Stand-in for the Unity engine (4.x API): the object and component model that the scripts call.
// Not the engine: a plain replacement, with Host (Host.cs) running frames, taps and scene loads.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b) {
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object FindObjectOfType (Type type) {
			foreach (GameObject g in Host.objects.ToArray ())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (type.IsInstanceOfType (c)) return c;
			return null;
		}

		static GameObject Owner (Object o) {
			return o as GameObject ?? ((Component)o).gameObject;
		}

		public static void DontDestroyOnLoad (Object o) { Owner (o).kept = true; }

		/// <summary>
		/// Destroy takes effect at once here; the engine delays it to the end of the current frame,
		/// so until then the object does not compare equal to null.
		/// </summary>
		public static void Destroy (Object o) {
			Component c = o as Component;
			if (c != null) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			} else Host.Kill ((GameObject)o);
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Any string is accepted as a tag here, whereas the engine throws when a tag that is not
		/// defined is assigned.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
			if (value && !Host.loading) Host.Wake ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (!Host.loading) Host.Wake ();
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Host.objects.FindAll (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found[0] : null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		Transform up;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return up; }
			set {
				if (up != null) up.children.Remove (this);
				up = value;
				if (up != null) up.children.Add (this);
			}
		}

		/// <summary>
		/// World position here is the sum of local positions up the parent chain, whereas the
		/// engine also applies each parent's rotation and scale.
		/// </summary>
		public Vector3 position {
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public void Translate (Vector3 v) { position += v; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class Camera : Behaviour {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine (string methodName) { Host.StartCoroutine (this, methodName); }

		public void StopCoroutine (string methodName) {
			foreach (Host.Routine r in Host.routines)
				if (r.owner == this && r.name == methodName) r.done = true;
		}

		public void Invoke (string methodName, float time) { Host.Later (this, methodName, time); }
	}
}
