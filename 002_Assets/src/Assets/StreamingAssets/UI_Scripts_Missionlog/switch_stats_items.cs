/*
 * Shows the stats list, the achievements list or neither, driven by Stuff flags that tab buttons
 * such as return_to_missionlog and return_to_missions_B set. Each frame, Update checks
 * Stuff.switched_button. When it is set, Update applies the branch for Stuff.current_button,
 * stretches the selected tab's background, sets Stuff.check_missions and clears the flag.
 */
using UnityEngine;

public class switch_stats_items : MonoBehaviour {

	public GameObject stats_list;
	public GameObject achieve_list;

	public GameObject stats_button;
	public GameObject achieve_button;

	public string mission_name;

	public void Start () {

		stats_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_stats");
		achieve_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_achievements");
		stats_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_stats/Background");
		achieve_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_achievements/Background");

		// Both lists start hidden until a switch request arrives.
		stats_list.SetActiveRecursively(false);
		achieve_list.SetActiveRecursively(false);

	}

	public void Update () {
		// If current_button matches none of the four branches, switched_button stays set, so
		// nothing changes and the check repeats every frame.
		if(Stuff.switched_button ==true){
		if(Stuff.current_button == "button_stats"){
		stats_list.SetActiveRecursively(true);
		achieve_list.SetActiveRecursively(false);
		// A Y scale of 80 marks the selected tab; 50 is the unselected size.
		SetScaleY(stats_button, 80);
		SetScaleY(achieve_button, 50);
		Stuff.check_missions = true;
		Stuff.switched_button = false;}

		if(Stuff.current_button == "button_achievements"){
		stats_list.SetActiveRecursively(false);
		achieve_list.SetActiveRecursively(true);
		SetScaleY(stats_button, 50);
		SetScaleY(achieve_button, 80);
		Stuff.check_missions = true;
		Stuff.switched_button = false;}

		if(Stuff.current_button == "button_missionlog"){
		stats_list.SetActiveRecursively(false);
		achieve_list.SetActiveRecursively(false);
		SetScaleY(stats_button, 50);
		SetScaleY(achieve_button, 50);
		Stuff.check_missions = false;
		Stuff.switched_button = false;}

		if(Stuff.current_button == "button_missions_B"){
		stats_list.SetActiveRecursively(false);
		achieve_list.SetActiveRecursively(false);
		SetScaleY(stats_button, 50);
		SetScaleY(achieve_button, 50);
		Stuff.check_missions = false;
		Stuff.switched_button = false;}
		}
	}

	void SetScaleY(GameObject button, float y){
		Vector3 scale = button.transform.localScale;
		scale.y = y;
		button.transform.localScale = scale;
	}
}
