/*
 * When a collider tagged "cloud" leaves this trigger, that cloud jumps 1000 units along x, keeping
 * y and z, so clouds can recur.
 */
using UnityEngine;

public class CloudAgain : MonoBehaviour {
	
	
	void Start () {
	
	}
	void Update () {
	
	}
	void OnTriggerExit(Collider other){
		if(other.tag =="cloud" ){
			other.gameObject.transform.position=new Vector3(other.transform.position.x +1000,other.transform.position.y,other.transform.position.z);
			}
		}
}
