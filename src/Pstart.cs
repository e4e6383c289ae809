/*
 * A tap hides the pause panel and sets Time.timeScale back to 1, undoing Pausl.
 */
using UnityEngine;

public class Pstart : MonoBehaviour {
	public GameObject pausl;
	void Start () {
	
	}
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		pausl.gameObject.SetActive(false);
		Time.timeScale=1;
	}
}
