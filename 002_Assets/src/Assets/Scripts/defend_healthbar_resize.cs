/*
 * Scales this health bar every frame in inverse proportion to its distance from the object named
 * "Player", so it keeps a roughly steady on-screen size. DEFEND missions use a numerator of 1,
 * SNIPER 0.7 and all others 0.5. Once the mission is complete, it deactivates the bar and its
 * children.
 */
using UnityEngine;

[System.Serializable]
public class defend_healthbar_resize : MonoBehaviour {
	
	public GameObject player;
	public float dist_to_player;
	public GameObject this_bar;
	// Use this for initialization
	void Awake () {
		
		player = GameObject.Find("Player");
		this_bar = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
		dist_to_player = Vector3.Distance(transform.position, player.transform.position);
		
		
		if(Stuff.mission_type=="DEFEND"){
			Vector3 scale = transform.localScale;
			// Scale is k / (distance × 0.1), so in DEFEND at 20 units it is 1 / 2 = 0.5, and at 5
			// units it is 2.
			scale.x=  (1/ (dist_to_player * 0.1f));
			scale.y= (1/ (dist_to_player * 0.1f));
			scale.z= (1/ (dist_to_player * 0.1f));
			transform.localScale = scale;
		}else if(Stuff.mission_type=="SNIPER"){
			Vector3 scale = transform.localScale;
			scale.x=  (0.7f/ (dist_to_player * 0.1f));
			scale.y= (0.7f/ (dist_to_player * 0.1f));
			scale.z= (0.7f/ (dist_to_player * 0.1f));
			transform.localScale = scale;
		}else{
			Vector3 scale = transform.localScale;
			scale.x=  (0.5f/ (dist_to_player * 0.1f));
			scale.y= (0.5f/ (dist_to_player * 0.1f));
			scale.z= (0.5f/ (dist_to_player * 0.1f));
			transform.localScale = scale;
		}
		
		if(Stuff.mission_complete){
			this_bar.SetActiveRecursively(false);
		}
	}
}
