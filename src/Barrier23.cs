/*
 * Puts this barrier at a random whole local x from 250 to 349, because the int Range excludes 350.
 */
using UnityEngine;

public class Barrier23 : MonoBehaviour {
	
	void Start () {
		StartCoroutine("RandomPipePosition");
	}
	
	void Update () {		
	}
	
	public void RandomPipePosition() {
		int x =Random.Range(250,350);
		gameObject.transform.localPosition = new Vector3(x,transform.localPosition.y ,transform.localPosition.z);
	}
}
