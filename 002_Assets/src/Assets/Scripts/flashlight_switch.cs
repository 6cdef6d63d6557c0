/*
 * At start, turns this object's Light on when Stuff.is_nighttime is true, and off otherwise.
 */
using UnityEngine;

[System.Serializable]
public class flashlight_switch : MonoBehaviour {

	public Light flashlight;
	
	void Awake(){
		flashlight = GetComponent(typeof(Light)) as Light;
	}
	
	// Use this for initialization
	void Start () {
		if(Stuff.is_nighttime == false){
			flashlight.enabled = false;
		}else{
			flashlight.enabled = true;
		}
	}
}
