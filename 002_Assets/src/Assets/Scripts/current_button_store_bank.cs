/*
 * Bank click handler: logs and sets the back target to Panel_store, leaving current_button and
 * switched_button unchanged.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_bank : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
        GGManager.Log("current_button_store_bank OnClick");
        Stuff.store_back_button = "Panel_store";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
