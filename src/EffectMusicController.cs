/*
 * Keeps one sound-effect player alive across scene loads, built the same way as the music
 * controller. Each Play moves it to the main camera and layers the clip with PlayOneShot, so
 * overlapping effects don't cut each other off. Volume is 0.5 or 0, taken from the saved setting.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour
{
		private static EffectMusicController instance;
		private GameObject cameraTemp;
		private AudioSource audioSrc;
	
		private AudioClip buttonAudioClip;
	
		public static EffectMusicController Instance {
				get {
						if (instance == null) {
								instance = FindObjectOfType (typeof(EffectMusicController)) as EffectMusicController;
				
								if (instance == null) {
										instance = new GameObject ("AudioController").AddComponent<EffectMusicController> ();
								}
						}
			
						return instance;
				}
		}
	
		void Awake ()
		{
				cameraTemp = GameObject.FindGameObjectWithTag ("MainCamera");
	
				// Only the surviving first instance loads the button_click clip from Resources.
				if (instance == null) {
						instance = this;
						DontDestroyOnLoad (gameObject);
			
						buttonAudioClip = (AudioClip)Resources.Load ("button_click");
				} else if (instance != this) {
						Destroy (gameObject);
						return;
				}
		
				Setup ();
		}
	
		void Setup ()
		{
				if (audioSrc == null) {
						audioSrc = gameObject.GetComponent<AudioSource> ();
				}
		
				// The saved on/off volume is set only when the AudioSource is added here.
				if (audioSrc == null) {
						audioSrc = gameObject.AddComponent<AudioSource> ();
						audioSrc.playOnAwake = false;
						CheckSoundEffectState ();
				}
		}
	
		public void Play (AudioClip clip)
		{
				if (camera == null) {
						cameraTemp = GameObject.FindGameObjectWithTag ("MainCamera");
				}
		
				gameObject.transform.position = cameraTemp.transform.position;
		
				audioSrc.PlayOneShot (clip);
		}
	
		public void Stop ()
		{
				// Called at the end of a run, just before the end music starts.
				audioSrc.Stop ();
		}
	
		public void PlayButtonAudio ()
		{
				if (camera == null) {
						cameraTemp = GameObject.FindGameObjectWithTag ("MainCamera");
				}
		
				gameObject.transform.position = cameraTemp.transform.position;
		
				audioSrc.PlayOneShot (buttonAudioClip);
		}
	
		public void CheckSoundEffectState ()
		{
				if (PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn) {
						audioSrc.volume = 0.5f;
				} else {
						audioSrc.volume = 0f;
				}
		}
}
