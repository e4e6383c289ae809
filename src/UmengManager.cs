/*
 * Reports app lifecycle to Umeng analytics from an object kept across scenes: resume on Awake,
 * pause or resume on each pause event, and kill on quit.
 */
using UnityEngine;

public class UmengManager : MonoBehaviour {
	private bool isPause =true ;
	  void Awake(){
		DontDestroyOnLoad(transform.gameObject);
		Umeng.Analytics.onResume (Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
		}
	
	void OnApplicationPause(){
		if(isPause){
			
			Umeng.Analytics.onPause ();
			
		}
		else{
			
			Umeng.Analytics.onResume (Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
			
		}
		// isPause starts true, so the first pause event reports onPause, the second onResume, and
		// so on in turn.
		isPause=!isPause;
	}
	void OnApplicationQuit(){
		
		Umeng.Analytics.onKillProcess ();
	}
	
}
