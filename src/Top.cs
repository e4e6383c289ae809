/*
 * Keeps a top-three distance table in PlayerPrefs: it is loaded at Start, and each frame the
 * player is inactive Cover.idistance is ranked into it, shown on three labels and saved back.
 */
using UnityEngine;

public class Top : MonoBehaviour {
	public tk2dTextMesh top1;
	public tk2dTextMesh top2;
	public tk2dTextMesh top3;
	public GameObject updatascore;
	public GameObject particle;
	private int high;
	private int mid;
	private int low;
	void Start () {
		// GetInt gives 0 for a missing key, so a first run starts at 0/0/0.
		high =PlayerPrefs.GetInt("2high");
		mid =PlayerPrefs.GetInt("2mid");
		low =PlayerPrefs.GetInt("2low");
		}
	
	void Update () {
		if(!Player.playeractive){
			Ranking(Cover.idistance);
		}
	}
	void Ranking(int thisdistance){
		// A distance equal to low, mid or high matches no branch and leaves the table as it is.
		if(thisdistance >low && thisdistance<mid){
				low=thisdistance;
			}
		else if(thisdistance >mid && thisdistance<high){
			low=mid;
			mid=thisdistance;
			}
			else if(thisdistance >high){
			low=mid;
			mid=high;
			high =thisdistance;
			updatascore.gameObject.SetActive(true);
			particle.gameObject.SetActive(true);
		}
		top1.text ="1:    "+high;
		top2.text ="2:    "+mid;
		top3.text ="3:    "+low;
		PlayerPrefs.SetInt("2high",high);
		PlayerPrefs.SetInt("2mid",mid);
		PlayerPrefs.SetInt("2low",low);

	}
}
