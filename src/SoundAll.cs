using UnityEngine;

public class SoundAll : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share one count; odd means muted, even means sound.
	/// </summary>
	public static int taps;

	public GameObject tk2dcamera;

	// Read here, as the engine takes no prefs calls from a field initializer.
	void Awake () {
		taps=PlayerPrefs.GetInt("sound1");
	}

	void Update () {
		if (taps%2==1)
		{
			gameObject.GetComponent<tk2dSprite> ().SetSprite ("nosound");
			
		}
		if (taps%2==0)
		{
			gameObject.GetComponent<tk2dSprite> ().SetSprite ("sound");
			
		}

		// Saved every frame so the parity survives a restart.
		PlayerPrefs.SetInt("sound1",taps);
	}
	
	void  OnMouseUpAsButton()
	{
		taps=taps+1;

		// Both states flip together, matching the single parity-driven icon.
		PlayerPrefsController.Instance.ChangeBgMusicState ();
		PlayerPrefsController.Instance.ChangeSoundEffectState ();
	}
}
