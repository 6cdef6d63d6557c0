/*
 * Each frame, shows the mission panel's accept button only when at least one of the two equipped
 * weapon slots holds a recognised weapon id. Otherwise it shows a weapons label and an arrow
 * instead. The default decline button's visibility follows Stuff.mission_decline_to. Weapon slot
 * state is read from Stuff.weapons_equipped, which must have at least two entries.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class mission_decline_update : MonoBehaviour{

public GameObject mission_decline_default;
public GameObject start_button;
public GameObject label_weapons;
public GameObject arrow;

public bool weapon_0_empty;
public bool weapon_1_empty;


/// <summary>
/// Looks these objects up by full hierarchy path, so renaming or moving any of them in the scene
/// makes Find return null. The arrow is not looked up here.
/// </summary>
public void Start(){
mission_decline_default = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_mission/Button_decline_default");
start_button = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_mission/Button_accept");
label_weapons = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_mission/Label_weapons");
}

public void Update(){
// Only "panel_buttons" shows the default decline button. The other three listed values hide it,
// and any unlisted value leaves its state unchanged.
if(Stuff.mission_decline_to == "missionlog"){mission_decline_default.SetActiveRecursively(false);}else
if(Stuff.mission_decline_to == "panel_buttons"){mission_decline_default.SetActiveRecursively(true);}else
if(Stuff.mission_decline_to == "dailymissions"){mission_decline_default.SetActiveRecursively(false);}else
if(Stuff.mission_decline_to == "missions_B"){mission_decline_default.SetActiveRecursively(false);}

// A slot is first treated as empty when it is null or holds "000".
if(Stuff.weapons_equipped[0]=="000"||Stuff.weapons_equipped[0]==null){weapon_0_empty=true;}else{weapon_0_empty=false;}
if(Stuff.weapons_equipped[1]=="000"||Stuff.weapons_equipped[1]==null){weapon_1_empty=true;}else{weapon_1_empty=false;}

// CheckRealWeapon then reassigns both flags from its fixed id list, so that list decides the
// outcome. For example, "000" or an unknown id counts as empty.
CheckRealWeapon();

// Both slots must be empty to block starting. One recognised weapon in either slot is enough to
// show the accept button.
if(
weapon_0_empty == true 
&&
weapon_1_empty == true
){
start_button.SetActiveRecursively(false);
label_weapons.SetActiveRecursively(true);
arrow.SetActiveRecursively(true);
}else{
start_button.SetActiveRecursively(true);
label_weapons.SetActiveRecursively(false);
arrow.SetActiveRecursively(false);
}


}


/// <summary>
/// Marks a slot as filled only when its string exactly matches one of the listed ids. Null or any
/// other string, including ids with extra spaces, makes that slot empty. Slot 1 uses the same list
/// as slot 0, so any id added must go in both checks.
/// </summary>
public void CheckRealWeapon(){
if(Stuff.weapons_equipped[0] == "76845628"
|| Stuff.weapons_equipped[0] == "3454370"
|| Stuff.weapons_equipped[0] == "435891"
|| Stuff.weapons_equipped[0] == "15143"
|| Stuff.weapons_equipped[0] == "89442"
|| Stuff.weapons_equipped[0] == "89437563"
|| Stuff.weapons_equipped[0] == "13863734"
|| Stuff.weapons_equipped[0] == "9784338"
|| Stuff.weapons_equipped[0] == "784376236"
|| Stuff.weapons_equipped[0] == "2305986"
|| Stuff.weapons_equipped[0] == "973263"
|| Stuff.weapons_equipped[0] == "883156"
|| Stuff.weapons_equipped[0] == "684367754"
|| Stuff.weapons_equipped[0] == "54672"
|| Stuff.weapons_equipped[0] == "53135436"
|| Stuff.weapons_equipped[0] == "789964"
|| Stuff.weapons_equipped[0] == "4768906"
|| Stuff.weapons_equipped[0] == "314297655"
|| Stuff.weapons_equipped[0] == "272308974"
|| Stuff.weapons_equipped[0] == "14865743"
|| Stuff.weapons_equipped[0] == "42348690"
|| Stuff.weapons_equipped[0] == "62736354"
|| Stuff.weapons_equipped[0] == "8923710"
|| Stuff.weapons_equipped[0] == "43569724"
|| Stuff.weapons_equipped[0] == "5408763"
|| Stuff.weapons_equipped[0] == "984516"
|| Stuff.weapons_equipped[0] == "2539475"
|| Stuff.weapons_equipped[0] == "1876456"
|| Stuff.weapons_equipped[0] == "78943163"){weapon_0_empty = false;
}else{weapon_0_empty = true;}

if(Stuff.weapons_equipped[1] == "76845628"
|| Stuff.weapons_equipped[1] == "3454370"
|| Stuff.weapons_equipped[1] == "435891"
|| Stuff.weapons_equipped[1] == "15143"
|| Stuff.weapons_equipped[1] == "89442"
|| Stuff.weapons_equipped[1] == "89437563"
|| Stuff.weapons_equipped[1] == "13863734"
|| Stuff.weapons_equipped[1] == "9784338"
|| Stuff.weapons_equipped[1] == "784376236"
|| Stuff.weapons_equipped[1] == "2305986"
|| Stuff.weapons_equipped[1] == "973263"
|| Stuff.weapons_equipped[1] == "883156"
|| Stuff.weapons_equipped[1] == "684367754"
|| Stuff.weapons_equipped[1] == "54672"
|| Stuff.weapons_equipped[1] == "53135436"
|| Stuff.weapons_equipped[1] == "789964"
|| Stuff.weapons_equipped[1] == "4768906"
|| Stuff.weapons_equipped[1] == "314297655"
|| Stuff.weapons_equipped[1] == "272308974"
|| Stuff.weapons_equipped[1] == "14865743"
|| Stuff.weapons_equipped[1] == "42348690"
|| Stuff.weapons_equipped[1] == "62736354"
|| Stuff.weapons_equipped[1] == "8923710"
|| Stuff.weapons_equipped[1] == "43569724"
|| Stuff.weapons_equipped[1] == "5408763"
|| Stuff.weapons_equipped[1] == "984516"
|| Stuff.weapons_equipped[1] == "2539475"
|| Stuff.weapons_equipped[1] == "1876456"
|| Stuff.weapons_equipped[1] == "78943163"){weapon_1_empty = false;
}else{weapon_1_empty = true;}
}

}
