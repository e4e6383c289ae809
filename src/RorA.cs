/*
 * Reads the static gameStatus at scene start; for Again it moves the title to x -800 and shows the
 * ing object.
 */
using UnityEngine;

public class RorA : MonoBehaviour {
	public GameObject tk2dcamera;
	public GameObject title;
	public GameObject ing;
	/// <summary>
	/// Static, so a value set by StartAgain or Rstart before Application.LoadLevel is still there
	/// when this Start runs.
	/// </summary>
	public static GameStatus gameStatus;
	// Use this for initialization
	void Start () {
		
		
		if(gameStatus ==GameStatus.Again){
			title.gameObject.transform.position =new Vector3(-800,title.transform.position.y,title.transform.position.z);
			ing.gameObject.SetActive(true);
			
		}
	}
}
