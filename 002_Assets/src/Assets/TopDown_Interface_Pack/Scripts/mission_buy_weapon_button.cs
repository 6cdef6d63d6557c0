/*
 * On click, writes to shared Stuff state that the guns button should be switched to, with
 * Panel_mission as the back target and back_button_set cleared.
 */
using io=System.IO;

using System.Security.Cryptography;

using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using com.ootii.Messages;

using System.Net.Mail;
using System.Net.Security;

public class mission_buy_weapon_button : MonoBehaviour{

public void OnClick(){
GGManager.Log("mission_buy_weapon_button OnClick");
Stuff.current_button = "button_guns";
Stuff.switched_button = true;
Stuff.store_back_button = "Panel_mission";
Stuff.back_button_set = false;
}

}
