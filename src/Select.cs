/*
 * A tap buys a revive for 100 coins once the player has stopped. It fades the backgrounds,
 * disables barrier colliders, moves the player back, reactivates it half-transparent and restarts
 * distance counting; NewLife, invoked 3 seconds later, restores opacity and colliders.
 */
using UnityEngine;
using System.Collections;

public class Select : MonoBehaviour {
	public tk2dTextMesh gold;
	public GameObject again;
	public GameObject player;
	public GameObject bg;
	public GameObject bg1;
	public GameObject bg2;
	public tk2dTextMesh distance;
	private GameObject[] barriers;
	private GameObject[] bars;
	// Use this for initialization
	void Start () {
		// Barriers are gathered once here; objects tagged "barrier" that appear later are not
		// toggled by a revive.
		barriers =GameObject.FindGameObjectsWithTag("barrier");
	}
	
	// Update is called once per frame
	void Update () {
		if(!Player.playeractive){
			// The string name matches StartCoroutine("Distance"), which StopCoroutine(string)
			// needs in order to find it.
			StopCoroutine("Distance");
		}
	
	}
	void OnMouseUpAsButton(){
		// The panel stays active, only transparent, so it takes no tap during a run or without 100 coins.
		if (Player.playeractive || Player.igold<100) return;
		// For example 250 coins become 150; the guard above keeps the balance from going below
		// zero here.
		Player.igold-=100;
		gold.text =Player.igold.ToString()+"枚";
		bg.GetComponent <tk2dSprite >().color =new Color(1,1,1,0);
		bg1.GetComponent <tk2dSprite >().color =new Color(1,1,1,0);
		bg2.GetComponent <tk2dSprite >().color =new Color(1,1,1,0);
		
		foreach(GameObject barrier in barriers){
		barrier.gameObject.GetComponent <BoxCollider >().enabled =false;
			
		}
		// Moves the player over 0.6 s to 20 units right of this button, at y 240 and z -1.
		iTween.MoveTo (player.gameObject, iTween.Hash ("position", new Vector3 (transform.position.x + 20, 240, -1), "time", 0.6f, "easetype", iTween.EaseType.linear));


		Player.lane=3;
		Player.playeractive =true;
		player.GetComponent <tk2dSprite >().color =new Color(1,1,1,0.3f);
		Invoke ("NewLife",3);
		StartCoroutine("Distance");

	}
	IEnumerator Distance() {
		while (true) {
			// Adds 1 m every 0.2 s, 5 m per second; WaitForSeconds uses scaled time, so a pause
			// holds the count.
			yield return new WaitForSeconds(0.2f);
			Cover.idistance +=1;
			distance.text =Cover.idistance.ToString()+"m";
		}
	}
	void NewLife(){
		
		player.GetComponent <tk2dSprite >().color =new Color(1,1,1,1);
		foreach (GameObject barrier in barriers) {
			barrier.gameObject.GetComponent <BoxCollider >().enabled =true;
		}
	}
}
