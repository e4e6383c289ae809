/*
 * Puts this barrier at a random whole local x from -50 to 109, because the int Range excludes 110.
 */
using UnityEngine;

public class Barrier13 : MonoBehaviour {
	
	void Start () {
		StartCoroutine("RandomPipePosition");
	}
	
	void Update () {		
	}
	
	public void RandomPipePosition() {
		int x =Random.Range(-50,110);
		gameObject.transform.localPosition = new Vector3(x,transform.localPosition.y ,transform.localPosition.z);
	}
}
