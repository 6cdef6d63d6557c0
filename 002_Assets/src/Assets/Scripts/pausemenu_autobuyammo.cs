/*
 * Drives a pause-menu checkbox for Stuff.auto_buyammo. Start and enable sync the check mark to the
 * flag, and a click flips the flag and the mark together.
 */
using UnityEngine;

[System.Serializable]
public class pausemenu_autobuyammo : MonoBehaviour {

	public GameObject checkbox_sprite;
	
	// Use this for initialization
	void Start () {
	    Checkbox();
	}
	
	void OnEnable(){
		Checkbox();
	}
	
	void Checkbox(){
		if(Stuff.auto_buyammo){
			checkbox_sprite.SetActive(true);
		}else{
			checkbox_sprite.SetActive(false);
		}
	}
	
	void OnClick(){
		if(Stuff.auto_buyammo){
			Stuff.auto_buyammo = false;
			checkbox_sprite.SetActive(false);
		}else if(!Stuff.auto_buyammo){
			Stuff.auto_buyammo = true;
			checkbox_sprite.SetActive(true);
		}
	}
}
