using UnityEngine;

public class FirstScore : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {

			// Runs every frame, so the stored best follows Cover.idistance during a run.
			int i=PlayerPrefs.GetInt("score");

			if (Cover.idistance>i)
			{
				i=Cover.idistance;
			}

			PlayerPrefs.SetInt("score",i);
			
			gameObject.GetComponent<tk2dTextMesh> ().text = "最高纪录 "+i;

	}

	/// <summary>
	/// Same max rule as Update, driven by a passed score instead.
	/// </summary>
	public void UpdateScore(int nowscore)
	{
		int i=PlayerPrefs.GetInt("score");
		
		if (nowscore>i)
		{
			i=nowscore;
		}
		
		PlayerPrefs.SetInt("score",i);
		
		gameObject.GetComponent<tk2dTextMesh> ().text = "最高纪录 "+i;
	}
}
