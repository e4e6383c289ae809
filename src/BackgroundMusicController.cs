/*
 * Keeps one looping music player alive across scene loads. Awake registers the first copy and
 * removes later ones, and Setup adds an AudioSource if there is none. Play follows the main camera
 * and swaps clips, and CheckBGMusicState turns the saved on/off setting into a volume.
 */
using UnityEngine;

public class BackgroundMusicController : MonoBehaviour
{
		private static BackgroundMusicController instance;
		private AudioSource audioSrc;
	
		private float volume;
	
		/// <summary>
		/// AddComponent runs Awake before it returns, so a newly created object registers itself
		/// there and is kept across loads.
		/// </summary>
		public static BackgroundMusicController Instance {
				get {
						if (instance == null) {
								instance = FindObjectOfType (typeof(BackgroundMusicController)) as BackgroundMusicController;
				
								if (instance == null) {
										instance = new GameObject ("BackgroundMusicController").AddComponent<BackgroundMusicController> ();
								}
						}
			
						return instance;
				}
		}
	
		void Awake ()
		{
				Debug.Log ("awake+++++++BackgroundMusicController");
				if (instance == null) {
						instance = this;
						DontDestroyOnLoad (gameObject);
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
		
				// The saved volume is applied only when the AudioSource is added here, not when
				// one was already attached.
				if (audioSrc == null) {
						audioSrc = gameObject.AddComponent<AudioSource> ();
						audioSrc.playOnAwake = false;
						audioSrc.loop = true;
						CheckBGMusicState ();
				}
		}	
	
		public void Play (AudioClip clip)
		{
				if (!audio.isPlaying) {
						ChangePositionAndLoud ();
						audioSrc.clip = clip;
						audioSrc.Play ();
				} else {
						ChangePositionAndLoud ();
						// Asking for the clip that is already playing leaves it running instead of
						// starting it over.
						if (audio.clip != clip) {
								audioSrc.Stop ();
								audioSrc.clip = clip;
								audioSrc.Play ();
						}
				}
		}
	
		public void ChangePositionAndLoud ()
		{
				gameObject.transform.position = GameObject.FindGameObjectWithTag ("MainCamera").transform.position;
		
				if (PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn) {
						if (Application.loadedLevelName == "GameScene") {
								audioSrc.volume = 0.4f;
						} else {
								audioSrc.volume = 0.4f;
						}
			
						volume = audioSrc.volume;
				}
		}
	
		public void ChangePosition ()
		{
				gameObject.transform.position = GameObject.FindGameObjectWithTag ("MainCamera").transform.position;
		}
	
		public void CheckBGMusicState ()
		{
				if (PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn) {
						// Zero means nothing is remembered yet, so 0.3 is used; once
						// ChangePositionAndLoud has stored 0.4, turning music back on restores
						// 0.4.
						if (volume == 0) {
								audioSrc.volume = 0.3f;
						} else {
								audioSrc.volume = volume;
						}
				} else {
						audioSrc.volume = 0f;
				}
		}
}
