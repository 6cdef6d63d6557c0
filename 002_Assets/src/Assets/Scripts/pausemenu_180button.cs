/*
 * Drives a pause-menu checkbox for the shared Stuff.buttons_180 flag. On start and on every
 * enable, it shows or hides the check mark and both 180 buttons to match the flag. A click flips
 * the flag and updates all three.
 */
using UnityEngine;

[System.Serializable]
public class pausemenu_180button : MonoBehaviour {

	public GameObject checkbox_sprite;
	public GameObject left180;
	public GameObject right180;
	
	// Use this for initialization
	void Start () {
	    Checkbox();
	}
	
	/// <summary>
	/// Re-syncing here matters because the warmap checkbox writes the same flag while this menu is
	/// hidden.
	/// </summary>
	void OnEnable(){
		Checkbox();
	}
	
	void Checkbox(){
		if(Stuff.buttons_180){
			checkbox_sprite.SetActive(true);
			left180.SetActive(true);
			right180.SetActive(true);
		}else{
			checkbox_sprite.SetActive(false);
			left180.SetActive(false);
			right180.SetActive(false);
		}
	}
	
	void OnClick(){
		if(Stuff.buttons_180){
			Stuff.buttons_180 = false;
			checkbox_sprite.SetActive(false);
			left180.SetActive(false);
			right180.SetActive(false);
		}else if(!Stuff.buttons_180){
			Stuff.buttons_180 = true;
			checkbox_sprite.SetActive(true);
			left180.SetActive(true);
			right180.SetActive(true);
		}
	}
}
