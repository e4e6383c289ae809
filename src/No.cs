/*
 * A tap declines to continue: it hides the retry prompt and button, shows the end panel with the
 * run's distance, slides that panel to the camera, saves the gold count and plays the end music.
 */
using UnityEngine;

public class No : MonoBehaviour {
	public GameObject again;
	public GameObject end;
	public GameObject button;
	public AudioClip musicend;
	/// <summary>
	/// Static, reset to false at Start; the shown code only writes it.
	/// </summary>
	public static bool no;
	public tk2dTextMesh thisdistance;
	public GameObject tk2dcamera;
	void Start () {
		no=false;
	}
	
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		again.gameObject.SetActive(false);
		button.gameObject.SetActive(false);
	
		thisdistance.text =Cover.idistance+" m";
		end.gameObject.SetActive(true);
		// Tweens the end panel linearly over 0.6 s to the camera's x at y 0, keeping the panel's
		// own z.
		iTween.MoveTo (end.gameObject,iTween.Hash("position",new Vector3(tk2dcamera.gameObject.transform.position.x,0,end.gameObject.transform.position.z),"time",0.6f,"easetype",iTween.EaseType.linear));
		Player.lane=3;
		// The gold count is saved under "1gold" so it outlasts the session.
		PlayerPrefs.SetInt("1gold",Player.igold);
		BackgroundMusicController.Instance.Play(musicend);
		
	}
	
}
