/*
 * Runs a decoy hologram that starts 0.6 s after spawning. It scales up and stays active for
 * lifetime seconds, then scales down, and its base is destroyed 3 s later. While active, enemies
 * entering its trigger are sent to it as a distraction. Zombie dogs and other zombies are set
 * through their own brain types. Update counts elapsed time and keeps the base upright.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hologram_blue : MonoBehaviour {

	public GameObject hologram_base;
	
	public int lifetime = 15;
	public float current_time;
	public bool holo_ON;
	public Transform this_position;
	
	void Awake(){
		current_time = 0;
		this_position = this.transform;
	}
	
	IEnumerator Start () {
		yield return new WaitForSeconds (0.6f);
		animation.Play("holoman_scaleup");
		holo_ON = true;
		yield return new WaitForSeconds (lifetime);
		animation.Play("holoman_scaledown");
		holo_ON = false;
		yield return new WaitForSeconds (3);
		Destroy(hologram_base);
		
	}
	
	void Update () {
		
		current_time = current_time + Time.deltaTime;
		
		// Clears the x and z parts of the base's rotation quaternion so it stays upright, keeping
		// y and w.
		if(hologram_base.transform.rotation.x != 0){
			Quaternion rotation = hologram_base.transform.rotation;
			rotation.x = 0;
			hologram_base.transform.rotation = rotation;
		}

		if(hologram_base.transform.rotation.z != 0){
			Quaternion rotation = hologram_base.transform.rotation;
			rotation.z = 0;
			hologram_base.transform.rotation = rotation;
		}
		
	}
	
	void OnTriggerEnter (Collider collisionInfo) {
		if (collisionInfo.transform.tag == "Enemy"){
			
			if(holo_ON){
				// Characters 10 to 12 of the enemy's root name choose the dog branch, so that name
				// needs at least 13 characters.
				if(collisionInfo.transform.root.name.Substring(10, 3) == "dog"){ //dog
					var zd_brain = collisionInfo.transform.root.GetComponent(typeof(Zombie_Dog_Brain)) as Zombie_Dog_Brain;
					zd_brain.is_distracted = true;
					// Distraction lasts the time left on current_time plus up to 2 s, so lifetime
					// 15 with 9 s elapsed gives 6 to 8 s.
					zd_brain.distracted_time = lifetime - current_time + Random.Range(0f, 2f);
					zd_brain.distracted_target = this_position;
				}else{ //zombie
					var z_brain = collisionInfo.transform.root.GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
					z_brain.is_distracted = true;
					z_brain.distracted_time = lifetime - current_time + Random.Range(0f, 2f);
					z_brain.distracted_target = this_position;
				}
			}
		}
	}
}
