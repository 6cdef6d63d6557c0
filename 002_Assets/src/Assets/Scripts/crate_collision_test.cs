using UnityEngine;

[System.Serializable]
public class crate_collision_test : MonoBehaviour {
	
	public bool something_collided;
	// Use this for initialization
	void Start () {
		
		
		// The flag is cleared every second from the start. OnTriggerStay sets it again while
		// anything still overlaps, so the crate stays hidden only while it overlaps something.
		InvokeRepeating("TurnOffTrigger",0, 1);
	}
	
	void OnTriggerStay (Collider triggerobject) {
		something_collided = true;
	}
	void Update () {
		if(something_collided){
			renderer.enabled = false; //remove the supplybox so that it isn't spawed on another supply box or something else that might overlap it
			this.gameObject.layer = 2;//ignore raycast
		}else{
			renderer.enabled = true;
			this.gameObject.layer = 0;//default layer
		}
	}
	
	void TurnOffTrigger(){
		something_collided = false;
	}
}
