using UnityEngine;

[System.Serializable]
public class fallcatcher : MonoBehaviour {

	public level_INIT levelInit;
	// Use this for initialization
	void Awake () {
		levelInit = GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
	}
	
	/// <summary>
	/// This runs on every physics step the player stays inside, so the player is moved again until
	/// it leaves the trigger.
	/// </summary>
	void OnTriggerStay(Collider collisionInfo){
		
		if(collisionInfo.transform.tag == "Player"){
			levelInit.RandomPlayerStartPosition();
		}
		
	}
	
	void ResetCatcher(){ //collider has to be turned off first for this to work properly
		collider.enabled = true; //turn on back
		
	}
}
