/*
 * Tracks the protected target's health in SNIPER and DEFEND missions. The health lives on the
 * redcar_health_control under "Sniper_RedCar_control". ApplyDamagetoPlayer messages lower it.
 * Update fails the mission and spawns an explosion when health reaches zero, and it sets shared
 * flags below the 50 and 25 thresholds.
 */
using UnityEngine;

[System.Serializable]
public class defend_target_health : MonoBehaviour {

	public float damage_taken;
	public GameObject damage_prefab;
	public AudioClip hit_sound;	
	public GameObject explosion_prefab;
	
	public redcar_health_control redcar_control;
	// Use this for initialization
	void Awake () {
		
		if(GameObject.Find("Sniper_RedCar_control")){
			redcar_control = GameObject.Find("Sniper_RedCar_control").GetComponent(typeof(redcar_health_control)) as redcar_health_control;
		}
	
	}
	
	void Start () {
	}	
	
	void ApplyDamagetoPlayer(object[] Arr){ //this method is executed via SendMessageup
		
	if(!Stuff.mission_complete){
		// Arr[0] carries the damage amount, and any numeric type convertible to float is accepted.
		damage_taken = System.Convert.ToSingle(Arr[0]);
		
		if(Stuff.mission_type=="SNIPER" || Stuff.mission_type=="DEFEND"){
				// With health 10 and damage 15 the result is 0, while damage −3 is clamped back to
				// 10, so health never rises here.
				redcar_control.health = Mathf.Clamp(redcar_control.health - damage_taken, 0, redcar_control.health);
		}
		
		
	}
	
	}
	
	
	
	void Update () {
		
		if(Stuff.mission_type=="SNIPER" || Stuff.mission_type=="DEFEND"){
			// Checking mission_failed makes the failure and explosion happen once.
			if(redcar_control.health <= 0 && !Stuff.mission_failed){
				Stuff.mission_failed =true; //mission failed...
				// In SNIPER the explosion goes at the spawned red car clone, and otherwise at this
				// object.
				if(Stuff.mission_type=="SNIPER")
					Instantiate(explosion_prefab, GameObject.Find("red_car(Clone)").transform.position, Quaternion.identity); //explosion
				else
					Instantiate(explosion_prefab, transform.position, Quaternion.identity); //explosion
			}
			
			if(redcar_control.health < redcar_control.health_50){ //tellnextwave
				Stuff.defendtarget_50health = true;
			}
			if(redcar_control.health < redcar_control.health_25){ //tell nextwave
				Stuff.defendtarget_25health = true;
			}
		}

	}
}
