using UnityEngine;

public class ExitTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Quits on release over this collider; Quit is ignored in the editor.
	/// </summary>
	void OnMouseUpAsButton()
	{
		Application.Quit ();
	}
}
