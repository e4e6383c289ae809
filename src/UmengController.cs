/*
 * Gives one persistent UmengController: Instance returns an existing one or creates a GameObject
 * for it, and Awake keeps the first copy across scene loads and destroys later ones. InitUmeng
 * starts Umeng analytics with the stored key and a channel and begins a level named "Game";
 * UmengFeedBack asks the current Android activity to run ShowFeedback.
 */
using UnityEngine;

public class UmengController : MonoBehaviour {
	private string appkey="YOUR_UMENG_APP_KEY";
	private string channel;
	private static UmengController instance;
	public static UmengController Instance {
		get {
			if (instance == null) {
				// Reached when no Awake has set instance yet, such as when Instance is read before
				// any controller's Awake.
				instance = FindObjectOfType (typeof(UmengController)) as UmengController;
				if (instance == null)
				{
					instance = new GameObject("UmengController").AddComponent<UmengController>();
				}
			}
			return instance;
		}
	}
	
	void Awake() {
		Debug.Log ("awake+++++++UmengController");
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (instance != this) {
			// A later copy, such as one in a reloaded scene, removes its whole GameObject so
			// Instance keeps pointing at the first.
			Destroy (gameObject);
			return;
		}
	}

	public void InitUmeng(){
		channel="360";
		Umeng.Analytics.StartWithAppKeyAndChannelId (appkey,channel);
		Umeng.GA.StartLevel("Game");
		
		}
	public void UmengFeedBack(){
		// Android Java interop, so this only runs on an Android player.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("ShowFeedback");  
		}

	void Update () {
	
	}
}
