/*
 * Starts Umeng analytics at Start, and each OnGUI pass draws two 100x50 buttons at the top left
 * for sharing and for Umeng feedback.
 */
using UnityEngine;

public class demo : MonoBehaviour {


	void Start()
	{
		UmengController.Instance.InitUmeng();
	}


	void OnGUI () {
		if (GUI.Button(new Rect(0, 0, 100, 50), "Share")) {
			ShareController.Instance.ShareSDKShare ("XXX","XXXX","http://www.baidu.com");
		}
		if (GUI.Button(new Rect(0, 50, 100, 50), "Feedback")) {
			UmengController.Instance.UmengFeedBack();
		}



	}
}
