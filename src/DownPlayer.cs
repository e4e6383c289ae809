using UnityEngine;
using System.Collections;

/// <summary>
/// Down-lane button. Each tap moves the runner 180 down and counts Player.lane down; dropping below
/// lane 1 ends the run.
/// </summary>
public class DownPlayer : MonoBehaviour {
	public GameObject bg,bg1,bg2,player,end,button;
	public tk2dTextMesh thisdistance;
	public AudioClip musicdown,musicfall,musicend,musicagain;
	public GameObject again,a,up,down,tk2dcamera;
	
	void Awake () {
		iTween.MoveTo (a.gameObject, iTween.Hash ("position", new Vector3 (a.transform.position.x, a.transform.position.y, a.transform.position.z)));
	}
	
	void Update () {
	
	}
	
	void OnMouseUpAsButton () {
		EffectMusicController.Instance.Play (musicdown);
		if (Player.playeractive==true) {
			// The forward step grows with distance, 17, 19 and 21, in rough step with the speed
			// rises in Player. Those rises happen above 220 and above 440, so at 445 m the speed
			// is already 480 while the step is still 19.
			if (Cover.idistance<220){
				// A 0.01 s tween works as an almost instant jump that still goes through iTween.
				iTween.MoveTo (player.gameObject, new Vector3(player.gameObject.transform.position.x+17,player.gameObject.transform.position.y-180,player.gameObject.transform.position.z),0.01f);
			}
			else if(Cover.idistance<450){
				iTween.MoveTo(player.gameObject,new Vector3(player.gameObject.transform.position.x+19,player.gameObject.transform.position.y-180,player.gameObject.transform.position.z),0.01f);
			}
			else{
				iTween.MoveTo(player.gameObject,new Vector3(player.gameObject.transform.position.x+21,player.gameObject.transform.position.y-180,player.gameObject.transform.position.z),0.01f);
			}
		}
		// The sound and the lane animation run on every tap, even when the run is not active. The
		// move, and the return to running in Change, depend on playeractive.
		StartCoroutine ("Change");
		// Player.lane is 3, the top lane, at the start. This button takes it down, and anything
		// below 1 means the runner has left the lanes.
		Player.lane-=1;
		if (Player.lane<1) {
			EffectMusicController.Instance.Play (musicfall);
			StartCoroutine ("Downer");
		}
		
	}
	
	IEnumerator Change(){
		player.GetComponent<tk2dSpriteAnimator>().Play("personrundown");
		GetComponent<tk2dSprite> ().SetSprite ("buttondown");
		yield return new WaitForSeconds (0.2f);
		// A fall or a crash in the meantime has ended the run; its death animation stays.
		if (Player.playeractive) player.GetComponent<tk2dSpriteAnimator>().Play("personrun");
		GetComponent<tk2dSprite> ().SetSprite ("buttondown1");
	}
		
	/// <summary>
	/// The fall out of the lanes turns off both lane buttons and playeractive before the drop
	/// animation starts, so no later tap can move the runner.
	/// </summary>
	IEnumerator Downer () {
		up.GetComponent<BoxCollider> ().enabled=false;
		down.GetComponent<BoxCollider> ().enabled=false;
		Player.playeractive=false;
		player.GetComponent<tk2dSpriteAnimator>().Play("persondie");
		iTween.MoveTo(player.gameObject,iTween.Hash("position",new Vector3(player.gameObject.transform.position.x,-800,player.gameObject.transform.position.z),"time",1.5f,"easetype",iTween.EaseType.easeInOutBack,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds (1f);//死亡界面的动画效果
		// The two branches split on 100 coins. Below that the end panel slides in; at 100 or more
		// the retry panel appears. Both save the coins.
		if (Player.igold<100) {
			thisdistance.text=Cover.idistance+" m";
			end.gameObject.SetActive (true);
			iTween.MoveTo (end.gameObject, iTween.Hash ("position", new Vector3 (tk2dcamera.gameObject.transform.position.x, 0, end.gameObject.transform.position.z), "time", 0.6f, "easetype", iTween.EaseType.linear));
			// Resets the lane index for the next run, because the static keeps its value.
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
