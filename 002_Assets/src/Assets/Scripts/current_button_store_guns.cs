/*
 * Guns click handler: logs, calls GGManager.showAD(3), opens the small guns tab by default, flags
 * the switch and sets Panel_buttons_guns as the back target.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_guns : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
        GGManager.Log("current_button_store_guns OnClick");
        GGManager.showAD(3);
        Stuff.current_button = "buttontop_smallguns";
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_buttons_guns";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
