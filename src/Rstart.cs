/*
 * A tap reloads "Black" with gameStatus Recverse, time scale 1 and Player.lane 3, leaving
 * Cover.idistance as it was.
 */
using UnityEngine;

public class Rstart : MonoBehaviour {
	void Start () {

	}
	
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		RorA.gameStatus =GameStatus.Recverse;
		Application.LoadLevel("Black");
		Time.timeScale=1;
		Player.lane=3;
		}
}
