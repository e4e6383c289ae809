/*
 * Puts this barrier at a random whole local x from 100 to 299, because the int Range excludes 300,
 * keeping y and z.
 */
using UnityEngine;

public class Barrier1 : MonoBehaviour {
		
	void Start () {
		StartCoroutine("RandomPipePosition");
	}
	
	void Update () {		
	}
	
	public void RandomPipePosition() {
 int x =Random.Range(100,300);
		gameObject.transform.localPosition = new Vector3(x,transform.localPosition.y ,transform.localPosition.z);
	}
}
