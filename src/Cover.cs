/*
 * Start screen logic that also owns the run's distance counter. idistance is static and is read by
 * Player for its speed tiers, and by the lane buttons and death code for the end-screen text.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Start screen for a run. Tapping it starts play, the music and the distance counter, and it takes
/// only one tap because ready turns false.
/// </summary>
public class Cover : MonoBehaviour {

	public static int idistance=0;
	public AudioClip musicing;
	public GameObject tip,player,button,score;
	public tk2dTextMesh distance;
	public tk2dSprite help;
	float alpha=1f;
	bool ready=true;

	void Start () {
		// Taps stay blocked until Update sees the player at y 242 or lower; Player.Awake tweens
		// the runner down to 240.
		gameObject.GetComponent<BoxCollider> ().enabled=false;
		StartCoroutine ("TipColor");
	}

	void Update () {
		if (player.transform.position.y<=242) {
			gameObject.GetComponent<BoxCollider> ().enabled=true;
		}
		// Once a crash or fall clears playeractive, the counter freezes at its last value.
		if (Player.playeractive==false) {
			StopCoroutine("Distance");
		}
	}

	void OnMouseUpAsButton(){
		if (ready) {
			Player.playeractive=true;
			BackgroundMusicController.Instance.Play(musicing);
			button.gameObject.SetActive(true);
			score.gameObject.SetActive(true);
			gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			StopCoroutine("TipColor");
			tip.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			help.color=new Color(1,1,1,0);
			player.transform.position+= new Vector3(0.5f,0,0);		
			if (Player.playeractive==true) {
			StartCoroutine ("Distance");
			}
			ready=false;
		}
	}
	
	/// <summary>
	/// Counts one metre per 0.2 s, so 5 per second; idistance reaches 220 after 44 s.
	/// </summary>
	IEnumerator Distance(){
		while (true) {
			yield return new WaitForSeconds(0.2f);
			idistance++;
			distance.text=idistance+"m";
		}
	}
	
	IEnumerator TipColor () {//准备图片渐消的函数
		while(true){
			if(alpha<0.01){
				yield return new WaitForSeconds (0.8f);
				alpha=1f;
			}
			alpha-=0.02f;
			yield return new WaitForSeconds (0.01f);
			tip.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,alpha);
			yield return new WaitForSeconds (0.01f);
		}
	}
}
