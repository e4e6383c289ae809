/*
 * Start turns the player off and plays the title music. A click hides the score-update and
 * particle objects, moves the title off-screen, shows the score and in-play objects, and zeroes
 * Cover.idistance.
 */
using UnityEngine;

public class StartAll : MonoBehaviour {

	public AudioClip musicing;
	public AudioClip musictitle;
	public GameObject ing;
	public GameObject title;
	public GameObject score;
	public GameObject updatascore;
	public GameObject particle;

	void Start () 
	{
		Player.playeractive = false;

		BackgroundMusicController.Instance.Play (musictitle);

	}

	void OnMouseUpAsButton()
	{
		updatascore.gameObject.SetActive (false);
		particle.gameObject.SetActive (false);
		// Only x changes, to -1000; y and z are kept.
		title.gameObject.transform.position = new Vector3 (-1000, title.transform.position.y, title.transform.position.z);
		score.gameObject.SetActive (true );
		ing.gameObject.SetActive (true );
		Cover.idistance = 0;

	}



}
