/*
 * Toggles the shared Stuff.buttons_180 flag like the in-level checkbox, but only the check mark is
 * shown or hidden here. Start and enable re-sync it.
 */
using UnityEngine;

[System.Serializable]
public class pausemenu_180button_warmap : MonoBehaviour {

	public GameObject checkbox_sprite;
	
	// Use this for initialization
	void Start () {
	    Checkbox();
	}
	
	void OnEnable(){
		Checkbox();
	}
	
	void Checkbox(){
		if(Stuff.buttons_180){
			checkbox_sprite.SetActive(true);
		}else{
			checkbox_sprite.SetActive(false);
		}
	}
	
	void OnClick(){
		if(Stuff.buttons_180){
			Stuff.buttons_180 = false;
			checkbox_sprite.SetActive(false);
		}else if(!Stuff.buttons_180){
			Stuff.buttons_180 = true;
			checkbox_sprite.SetActive(true);
		}
	}
}
