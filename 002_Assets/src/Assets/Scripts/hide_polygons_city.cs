/*
 * Every half second outside SNIPER missions, shows this renderer when the player is within
 * disappear_distance, falling back to 80 units when that field is zero. Otherwise it hides the
 * renderer.
 */
using UnityEngine;

[System.Serializable]
public class hide_polygons_city : MonoBehaviour {
	
	public float random_start_time;
	public Transform player;
	public float dist_to_player;
	public float disappear_distance;
	
	private GameObject thisGameObject;
	private Transform thisTransform;
	
	void Awake () {
		thisGameObject = this.gameObject;
		thisTransform = this.transform;
		player = GameObject.Find("Player").transform;
	}	
	
	void Start () {
		random_start_time = Random.Range (0f, 0.6f);
		
		
		InvokeRepeating("HidePolygons", random_start_time, 0.5f);
	}
	
	void HidePolygons ()
	{
		
		// In SNIPER missions the renderer is left in whatever state it last had.
		if(Stuff.mission_type != "SNIPER"){
		
		dist_to_player = Vector3.Distance(thisTransform.position, player.position);
		
		// With disappear_distance 120 and the player 100 units away, the object shows; with 0, the
		// 80-unit limit applies and it hides.
		if (disappear_distance != 0){
		if(dist_to_player <= disappear_distance)
		thisGameObject.renderer.enabled = true;
		else
			thisGameObject.renderer.enabled = false;
			
		}else{
			
		if(dist_to_player <= 80)
		thisGameObject.renderer.enabled = true;
		else
			thisGameObject.renderer.enabled = false;
		}
		}
		
	}
}
