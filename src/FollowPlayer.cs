/*
 * While Player.playeractive is true, moves this object right at Player.speed units per second and
 * scrolls three cloud objects left at fixed rates; while it is false, nothing moves.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	public GameObject player;
	public GameObject cloud1;
	public GameObject cloud2;
	public GameObject cloud3;
	private int  speed; 
		void Start () {
		// Umeng analytics starts from here through the shared UmengController instance.
		UmengController.Instance.InitUmeng();
	}
	void Update () {
		if(Player.playeractive){
			speed=Player.speed;
			transform.Translate(Vector3.right *speed *Time.deltaTime);
			
			
			// Each cloud layer gets its own leftward rate; at 60 fps cloud1 moves about 2.7 units
			// per frame (160 / 60), cloud3 under 1.
			cloud1.transform.Translate(Vector3.left *160 *Time.deltaTime);
			cloud2.transform.Translate(Vector3.left *80 *Time.deltaTime);
			cloud3.transform.Translate(Vector3.left *50 *Time.deltaTime);
		}
		if(!Player.playeractive){
			speed=0;
			transform.position =new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z);
			}
	}
}
