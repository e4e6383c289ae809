/*
 * Same recycling as BgMove with three obstacles: two barrier types plus one placed by Award at
 * -250 to 400, while the award itself uses Barrier23's range of 250 to 349.
 */
using UnityEngine;

public class BgMove43  : MonoBehaviour {
	public GameObject bg;
	
	public Barrier13 barrier1;
	public Barrier23 barrier2;
	public Barrier23 award3;
	public Award barrier3;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag=="Player") {
			bg.transform.position+=new Vector3(3072,0,0);
			barrier1.RandomPipePosition();
			barrier2.RandomPipePosition();
			barrier3.RandomPipePosition();
			award3.RandomPipePosition();
			award3.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
	}
}
