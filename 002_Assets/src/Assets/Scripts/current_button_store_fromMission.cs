/*
 * Click handler that logs and sets current_button to button_guns rather than a buttontop tab. It
 * then flags the switch and makes Panel_mission the back target.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_fromMission : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
        GGManager.Log("current_button_store_fromMission OnClick");
        Stuff.current_button = "button_guns";
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_mission";
        Stuff.back_button_set = false;
    }
    public virtual void Main()
    {
    }
}
