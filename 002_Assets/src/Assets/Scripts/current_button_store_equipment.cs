/*
 * Equipment click handler: logs before calling GGManager.showAD(3), then selects
 * buttontop_equipment, flags the switch and sets Panel_store_equipment as the back target.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_equipment : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
        GGManager.Log("current_button_store_equipment OnClick");
        GGManager.showAD(3);
        Stuff.current_button = "buttontop_equipment";
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_store_equipment";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
