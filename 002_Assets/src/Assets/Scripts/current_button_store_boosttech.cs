/*
 * Click handler that logs, selects buttontop_tech in Stuff, flags the switch and makes
 * Panel_buttons_boosttech the back target.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_boosttech : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
    	GGManager.Log("current_button_store_boosttech OnClick");
        Stuff.current_button = "buttontop_tech";
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_buttons_boosttech";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
