/*
 * Armor click handler: calls GGManager.showAD(3), logs, then selects buttontop_armor in Stuff,
 * flags the switch and sets Panel_buttons_armor as the back target.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_armor : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
    	GGManager.showAD(3);
        GGManager.Log("current_button_store_armor OnClick");
        Stuff.current_button = "buttontop_armor";
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_buttons_armor";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
