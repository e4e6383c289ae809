using UnityEngine;

public class HelpDis : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Deactivates itself, which also stops further clicks on this panel.
	/// </summary>
	void OnMouseUpAsButton()
	{
		gameObject.SetActive (false);
	}
}
