// Stand-in for the Unity engine's bridge to the phone's Java side. The phone is a device, not
// rebuilt: a call is only printed.
using System;

namespace UnityEngine {
	public class AndroidJavaObject {
		protected string javaName;
		public AndroidJavaObject (string javaName) { this.javaName = javaName; }
		public void Call (string methodName, params object[] args) {
			Console.WriteLine ("Java: " + javaName + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) { }
		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject {
			return (T)new AndroidJavaObject (javaName + "." + fieldName);
		}
	}
}
