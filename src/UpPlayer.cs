/*
 * Handles taps on the up button and the fall that follows overshooting the top lane. Each tap
 * plays a sound, steps the runner if the run is active, flashes the button and runner sprites
 * through Change, and raises Player.lane. Upper then ends the run the same way Player.Die does,
 * choosing the end screen or the revive prompt by gold.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Up-lane button, the mirror of DownPlayer. It moves the runner 180 up and counts Player.lane up;
/// going above 3 ends the run.
/// </summary>
public class UpPlayer : MonoBehaviour {
	public GameObject bg,bg1,bg2,player,end,button;
	public tk2dTextMesh thisdistance;
	public AudioClip musicup,musicfall,musicend,musicagain;
	public GameObject again,a,down,tk2dcamera;
	
	void Awake () {
		iTween.MoveTo (a.gameObject, iTween.Hash ("position", new Vector3 (a.transform.position.x, a.transform.position.y, a.transform.position.z)));
	}
	
	void Update () {
	
	}
	
	void OnMouseUpAsButton () {
		EffectMusicController.Instance.Play (musicup);
		if (Player.playeractive==true) {
			// The forward nudge grows with distance: +17 below 220 m, +19 up to 449 m and +21 from
			// 450 m. The 0.01 s tween makes the step near-instant.
			if (Cover.idistance<220){
				iTween.MoveTo (player.gameObject, new Vector3(player.gameObject.transform.position.x+17,player.gameObject.transform.position.y+180,player.gameObject.transform.position.z),0.01f);
			}
			else if(Cover.idistance<450){
				iTween.MoveTo(player.gameObject,new Vector3(player.gameObject.transform.position.x+19,player.gameObject.transform.position.y+180,player.gameObject.transform.position.z),0.01f);
			}
			else{
				iTween.MoveTo(player.gameObject,new Vector3(player.gameObject.transform.position.x+21,player.gameObject.transform.position.y+180,player.gameObject.transform.position.z),0.01f);
			}
		}
		StartCoroutine ("Change");
		// Player.Update turns this button's collider off while the run is inactive, so the lane
		// only changes through taps during play.
		Player.lane+=1;
		// From lane 3 a tap gives 4, which starts the fall.
		if (Player.lane>3) {			
			StartCoroutine ("Upper");
			EffectMusicController.Instance.Play (musicfall);
		}
	}
		
	IEnumerator Change () {
		player.GetComponent<tk2dSpriteAnimator>().Play("personrunup");
		GetComponent<tk2dSprite> ().SetSprite ("buttonup");
		yield return new WaitForSeconds (0.2f);
		// A fall or a crash in the meantime has ended the run; its death animation stays.
		if (Player.playeractive) player.GetComponent<tk2dSpriteAnimator>().Play("personrun");
		GetComponent<tk2dSprite> ().SetSprite ("buttonup1");
	}
	
	IEnumerator Upper () {
		// Both lane buttons go dead first, so no further taps change the lane during the fall.
		GetComponent<BoxCollider>().enabled=false;
		down.GetComponent<BoxCollider> ().enabled=false;
		Player.playeractive=false;
		player.GetComponent<tk2dSpriteAnimator>().Play("persondie");
		iTween.MoveTo(player.gameObject,iTween.Hash("position",new Vector3(player.gameObject.transform.position.x,-800,player.gameObject.transform.position.z),"time",1.5f,"easetype",iTween.EaseType.easeInOutBack,"looptype",iTween.LoopType.none));
		// The 1 s wait is shorter than the 1.5 s fall, so the end screen or revive prompt appears
		// while the runner is still dropping.
		yield return new WaitForSeconds (1f);//死亡界面的动画效果
		if (Player.igold<100) {
			thisdistance.text=Cover.idistance+" m";
			end.gameObject.SetActive (true);
			iTween.MoveTo (end.gameObject, iTween.Hash ("position", new Vector3(tk2dcamera.gameObject.transform.position.x,0,end.gameObject.transform.position.z), "time", 0.6f, "easetype", iTween.EaseType.linear));
			// Back to the top lane for the next run.
			Player.lane = 3;
			yield return new WaitForSeconds (0.6f);
			button.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("1gold", Player.igold);
			EffectMusicController.Instance.Stop ();
			BackgroundMusicController.Instance.Play (musicend);
		}
		if (Player.igold>=100) {
			// Running again for a revive, as in Player.Die.
			player.GetComponent<tk2dSpriteAnimator>().Play("personrun");
			PlayerPrefs.SetInt("1gold",Player.igold);
			EffectMusicController.Instance.Play(musicagain);
			again.gameObject.SetActive(true);
			bg.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			bg1.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			bg2.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			iTween.ScaleTo(again.gameObject,new Vector3(1.2f,1.2f,1.2f),1f);
			yield return new WaitForSeconds (0.1f);
			iTween.ScaleTo(again.gameObject,new Vector3(1f,1f,1f),0.5f);		
		}
	}
}
