/*
 * Keeps the best score in the "score" preference and shows it, comparing against Cover.idistance
 * each frame or against the value passed to UpdateScore.
 */
using UnityEngine;

public class FirstScore : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {

			int best=PlayerPrefs.GetInt("score");

			if (Cover.idistance>best)
			{
				best=Cover.idistance;
			}

			// Written back every frame, even when the best is unchanged.
			PlayerPrefs.SetInt("score",best);
			
			gameObject.GetComponent<tk2dTextMesh> ().text = "最高纪录 "+best;

	}

	public void UpdateScore(int nowscore)
	{
		int best=PlayerPrefs.GetInt("score");
		
		if (nowscore>best)
		{
			best=nowscore;
		}
		
		PlayerPrefs.SetInt("score",best);
		
		gameObject.GetComponent<tk2dTextMesh> ().text = "最高纪录 "+best;
	}
}
