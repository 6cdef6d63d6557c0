/*
 * Saves game state before the app exits on Escape and on every focus change. Each frame, Escape
 * sets the shared exit flag and saves once (unless an ad is showing), then moves the blocker aside
 * and calls a Java bridge class's static exit method with the current activity. When
 * Stuff.exit_menu_off is raised elsewhere, the panel closes and every exit flag resets.
 */
using io = System.IO;

using UnityEngine;
using UnityEngine.SocialPlatforms;

public class menu_exit_game : MonoBehaviour{
public GameObject panel_exit;
public bool saved;
public GameObject blocker;
	

void Update (){

if(
Input.GetKeyDown(KeyCode.Escape)
&& Stuff.ad_showing == false
&& Stuff.exit_cloudsave == false
){ 
// Set before saving so held or repeated Escape presses don't save again until the reset at the end
// of Update clears it.
Stuff.exit_cloudsave = true;
// Slot 17 is zeroed when logged in, otherwise incremented on each exit, e.g. 2 becomes 3.
if(Stuff.GPGS_loggedin){ Stuff.mg_player_array[17] = 0;}else{ Stuff.mg_player_array[17] = Stuff.mg_player_array[17] + 1;}

Stuff.debug = "Saving to CLOUD before Exit....";
MasterSave.Save();
GGManager.Log("Saving to CLOUD before Exit.");}

if(Input.GetKeyDown(KeyCode.Escape)){
blocker.transform.localPosition = new Vector3(-2000f,0f,-25f);
using(AndroidJavaClass MyPlugin = new AndroidJavaClass("org.roid.sharp.ILBridge"))
using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
using(AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
{MyPlugin.CallStatic("exit",activity);
GGManager.Log("Escape.");}
}

if(Stuff.exit_menu_off == true){
saved = false;
panel_exit.SetActiveRecursively(false);
GGManager.Log("exit_menu_off.");
Stuff.exit_menu_off = false;
Stuff.exit_cloudsave = false;
Stuff.can_exit_safely = false;
Stuff.exit_scoresubmitted = false;}}


void OnApplicationFocus(bool focus)
{
Debug.Log ("menu_exit_game OnApplicationFocus:" + focus);
MasterSave.Save ();
}
}
