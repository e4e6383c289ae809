/*
 * A tap shows the pause panel and sets Time.timeScale to 0, which makes Time.deltaTime 0 so
 * movement scaled by it stops.
 */
using UnityEngine;

public class Pausl : MonoBehaviour {
	public GameObject pausl;
	void Start () {
	
	}
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		pausl.gameObject.SetActive(true);
		Time.timeScale=0;
	}
}
