/*
 * Escape, which Unity also reports for the Android back button, toggles pause through the pause
 * button. Start finds that button once by its hierarchy path; if the button is missing, the
 * reference stays null and Update ignores the key.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_keys : MonoBehaviour
{
    public button_pause pausebutton;

    public virtual void Start()
    {
        if (GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause"))
        {
            pausebutton = (button_pause)GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause));
        }
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && pausebutton)
        {
            if (!Stuff.paused)
            {
                pausebutton.Pause();
            }
            else
            {
                pausebutton.UnPause();
            }
        }
    }
}
