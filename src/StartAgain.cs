/*
 * A tap starts a fresh run: gameStatus Again makes RorA move the title aside, and "Black" is
 * reloaded with time scale 1, lane 3 and distance 0.
 */
using UnityEngine;

public class StartAgain : MonoBehaviour {
		
	void Start () {

	}
	
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		RorA.gameStatus =GameStatus.Again;
		Application.LoadLevel("Black");
		Time.timeScale=1;
		Player.lane=3;
		Cover.idistance =0;
	}
}
