/*
 * Drives the runner and holds the run's shared state in statics: playeractive, lane, igold and
 * speed. Update moves the runner while the run is active, gates the lane buttons, and switches
 * speed and scenery by Cover.idistance. Barrier triggers start Die, which after the death
 * animation shows either the end screen or, with 100 or more gold, the revive prompt. Award
 * triggers add gold.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {
	public GameObject bg,bg1,bg2,tk2dcamera;
	/// <summary>
	/// Units per second. Start sets 360, and Update raises it to 420 past 220 m and to 480 past 440
	/// m.
	/// </summary>
	public static int speed;
	public AudioClip musicgold,musicdie,musicend,musicagain;
	public static bool playeractive = false;
	public tk2dTextMesh gold;
	public static int igold=0;
	/// <summary>
	/// Lanes 1 to 3, with 3 on top; the up and down buttons move it by one and end the run outside
	/// that range.
	/// </summary>
	public static int lane = 3;
	public tk2dSprite bar11,bg11,bg12,bg21,bg22;
	public tk2dSprite bar31,bg31,bg32,bg41,bg42;
	public tk2dSprite bar111,bg111,bg121,bg211,bg221;
	public tk2dSprite bar311,bg311,bg321,bg411,bg421;
	public GameObject bg2light3;
	public GameObject end,again,button,up,down;	
	public tk2dTextMesh thisdistance;
	
	void Start () {
		// GetInt gives 0 when the 1gold key was never saved.
		igold=PlayerPrefs.GetInt("1gold");
		speed=360;
		gold.text=igold.ToString()+"枚";
	}
	
	void Awake () {
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", new Vector3 (transform.position.x, 240, transform.position.z), "time", 0.4f, "easetype", iTween.EaseType.linear));	
	}
	
	void Update () {
		if (playeractive==true) {
			up.GetComponent<BoxCollider>().enabled=true;
			down.GetComponent<BoxCollider>().enabled=true;
			if (this.gameObject.transform.position.x>=-229){
				// At a speed of 360 and 60 frames per second, this is 6 units a frame.
				transform.Translate (Vector3.right * speed * Time.deltaTime);
			}
		}
		if (playeractive==false) {
			up.GetComponent<BoxCollider>().enabled=false;
			down.GetComponent<BoxCollider>().enabled=false;
		}//由于装备不能点击，所以增加此判断而不加到up与down脚本中
		// Checked every frame, not once. Past 440 both blocks run, and 480 wins because it is set
		// second; at 300 m the speed is 420.
		if (Cover.idistance>220) {
			speed=420;
			bg2light3.gameObject.SetActive(true);
			bar111.SetSprite("bar2");
			bg111.SetSprite("2");
			bg121.SetSprite("5");
			bg211.SetSprite("2");
			bg221.SetSprite("5");
			bar311.SetSprite("bar2");
			bg311.SetSprite("2");
			bg321.SetSprite("5");
			bg411.SetSprite("2");
			bg421.SetSprite("5");
		}
		if (Cover.idistance>440) {
			speed=480;
			bar11.SetSprite("bar1");
			bg11.SetSprite("3");
			bg12.SetSprite("6");
			bg21.SetSprite("3");
			bg22.SetSprite("6");
			bar31.SetSprite("bar1");
			bg31.SetSprite("3");
			bg32.SetSprite("6");
			bg41.SetSprite("3");
			bg42.SetSprite("6");
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag=="barrier") {
			playeractive=false;
			up.GetComponent<BoxCollider>().enabled=false;
			down.GetComponent<BoxCollider>().enabled=false;
			StartCoroutine("Die");
		}
		
		if (other.tag=="award") {
			// The award is hidden, not disabled; BgMove makes it visible again when it recycles
			// that stretch.
			other.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			igold++;
			EffectMusicController.Instance.Play(musicgold);						
			gold.text=igold.ToString()+"枚";
		}
	}
	
	/// <summary>
	/// Waits 0.2 + 0.4 + 1.5 = 2.1 s before choosing. Under 100 gold, it saves the gold and shows
	/// the end screen; otherwise the runner slides to y -800 and the revive prompt appears.
	/// </summary>
	IEnumerator Die(){
		yield return new WaitForSeconds(0.2f);
		EffectMusicController.Instance.Play(musicdie);
		gameObject.GetComponent<tk2dSpriteAnimator>().Play("persondie1");
		yield return new WaitForSeconds (0.4f);
		gameObject.GetComponent<tk2dSpriteAnimator>().Play("persondieend");
		yield return new WaitForSeconds (1.5f);//死亡界面的动画效果
		if (igold<100) {
			thisdistance.text=Cover.idistance+" m";
			end.gameObject.SetActive(true);
			iTween.MoveTo(end.gameObject,iTween.Hash("position",new Vector3(tk2dcamera.gameObject.transform.position.x,0,end.gameObject.transform.position.z),"time",0.6f,"easetype",iTween.EaseType.linear));
			lane=3;
			yield return new WaitForSeconds (0.6f);
			button.gameObject.SetActive(false);
			PlayerPrefs.SetInt("1gold",igold);
			EffectMusicController.Instance.Stop();
			BackgroundMusicController.Instance.Play(musicend);
		}
		if (igold>=100) {
			gameObject.GetComponent<tk2dSpriteAnimator>().Play("personrun");
			iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x,-800,gameObject.transform.position.z),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			PlayerPrefs.SetInt("1gold",igold);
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
