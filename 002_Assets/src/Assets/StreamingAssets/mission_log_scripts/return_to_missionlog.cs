/*
 * Requests the mission-log view; switch_stats_items applies it on its next Update.
 */
using UnityEngine;

public class return_to_missionlog : MonoBehaviour {

	public void OnClick () {
		GGManager.Log("return_to_missionlog OnClick");
		Stuff.current_button = "button_missionlog";
	   	Stuff.switched_button = true;
	   	Stuff.check_missions = true;
	}
}
