/*
 * Puts the award at a random local x from -250 to 400, keeping its y and z.
 */
using UnityEngine;

public class Award : MonoBehaviour {
	
	void Start () {
		StartCoroutine("RandomPipePosition");
	}
	
	void Update () {		
		
	}
	
	public void RandomPipePosition() {
		float x =Random.Range(-250f,400f);
		gameObject.transform.localPosition = new Vector3(x,transform.localPosition.y ,transform.localPosition.z);
	}
}
