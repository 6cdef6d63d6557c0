/*
 * When the player enters this trigger during a SNIPER mission, it sets the player's health to −10.
 * It then sends a zero-damage ApplyDamagetoPlayer message up the player's hierarchy.
 */
using UnityEngine;

[System.Serializable]
public class fall_trigger : MonoBehaviour {
    public PlayerHealth player_health;	
	
	
	public object[] sendArray = new object[2]; //2 variables for sendmessageup
	
	// Use this for initialization
	void Start () {
		
		player_health = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		
		
	}
	
	void OnTriggerEnter(Collider collisionInfo){
		if(collisionInfo.transform.tag == "Player"){
			if(Stuff.mission_type =="SNIPER"){
				player_health.health = -10;
				// Element 0 is the damage amount and element 1 a flag, and no receiver is
				// required.
				sendArray[0] = 0;
				sendArray[1] = false;
				collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer", sendArray, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
