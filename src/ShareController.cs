/*
 * Forwards share requests to ShareSDK.Share through one ShareController that survives scene loads.
 * Instance reuses an active one found in the scene or creates one. Awake keeps the first instance
 * and destroys the whole object of any later duplicate.
 */
using UnityEngine;

/// <summary>
/// Share wrapper over ShareSDK, one object kept across loads like UmengController.
/// </summary>
public class ShareController : MonoBehaviour {
	private static ShareController instance;

	public static ShareController Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType (typeof(ShareController)) as ShareController;
				if (instance == null)
				{
					instance = new GameObject("ShareController").AddComponent<ShareController>();
				}
			}
			return instance;
		}
	}

	void Awake() {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	public void ShareSDKShare(string title, string text, string url){
		ShareSDK.Share (title, text, url);
	}
}
