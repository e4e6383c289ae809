/*
 * Puts this barrier at a random whole local x from -260 to -101, because the int Range excludes
 * -100.
 */
using UnityEngine;

public class Barrier2 : MonoBehaviour {
	
	void Start () {
		StartCoroutine("RandomPipePosition");
	}
	
	void Update () {		
	}
	
	public void RandomPipePosition() {
		int x =Random.Range(-260,-100);
		gameObject.transform.localPosition = new Vector3(x,transform.localPosition.y ,transform.localPosition.z);
	}
}
