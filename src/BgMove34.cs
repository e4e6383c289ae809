/*
 * Same recycling as BgMove, but here the award is a Barrier13, so it lands at x -50 to 109, and
 * the second barrier lands at 250 to 349.
 */
using UnityEngine;

public class BgMove34  : MonoBehaviour {
	public GameObject bg;
	
	public Barrier13 barrier1;
	public Barrier23 barrier2;
	public Barrier13 award3;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag=="Player") {
			bg.transform.position+=new Vector3(3072,0,0);
			barrier1.RandomPipePosition();
			barrier2.RandomPipePosition();
			award3.RandomPipePosition();
			
			award3.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
	}
}
