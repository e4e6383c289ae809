using UnityEngine;

public class FirstGold : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Rebuilt every frame; an unset "1gold" key shows as zero.
		gameObject.GetComponent<tk2dTextMesh> ().text = "累计金币 "+PlayerPrefs.GetInt("1gold");
	}
}
