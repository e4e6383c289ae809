using UnityEngine;

public class Help : MonoBehaviour {

	public GameObject help;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only shows the panel; HelpDis on the panel hides it again.
	/// </summary>
	void OnMouseUpAsButton()
	{
		help.gameObject.SetActive (true);
	}
}
