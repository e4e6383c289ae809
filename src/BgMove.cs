/*
 * When the player enters, shifts the background 3072 right, re-rolls both barriers and the award,
 * and makes the award visible again after a pickup hid it.
 */
using UnityEngine;

public class BgMove  : MonoBehaviour {
	public GameObject bg;	
	public Barrier1 barrier1;
	public Barrier2 barrier2;
	public Award award ;
	
	void Start () {		
	}
	
	void Update () {		
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag=="Player") {			
			bg.transform.position+=new Vector3(3072,0,0);
			barrier1.RandomPipePosition();
			barrier2.RandomPipePosition();
			award.RandomPipePosition();
			award.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
	}
}
