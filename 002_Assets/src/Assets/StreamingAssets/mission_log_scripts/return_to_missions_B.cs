/*
 * Requests the missions_B view; switch_stats_items hides both lists on its next Update.
 */
using UnityEngine;

public class return_to_missions_B : MonoBehaviour {
	public void OnClick(){
		GGManager.Log("return_to_missions_B OnClick");
		Stuff.current_button = "button_missions_B";
	   	Stuff.switched_button = true;
	   	Stuff.check_missions = true;
	   	}
}
