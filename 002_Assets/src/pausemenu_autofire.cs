/*
 * Pause-menu checkbox that toggles autofire. Awake finds the spawner's Zombie_Count and the touch
 * controller's fire zone. Start and OnEnable redraw the tick sprite from the static
 * Stuff.autofire_on. OnClick flips that flag, copies it into Zombie_Count, sets the fire zone's
 * disableGui to the new state, and saves 1 or 0 under the PlayerPrefs key autofire_on.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class pausemenu_autofire : MonoBehaviour
{
    public TouchController ctrl;
    public TouchZone fireZone;
    public int ZONE_FIRE;
    public GameObject checkbox_sprite;
    public Zombie_Count zombiecount;

    public void Awake()
    {
        zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
        ctrl = GameObject.Find("Control_Freak/CONTROL-FREAK").GetComponent(typeof(TouchController)) as TouchController;
        // ZONE_FIRE is read here, so it must already hold the fire zone's index when Awake runs.
        fireZone = ctrl.GetZone(ZONE_FIRE);
    }

    public void Start()
    {
        Checkbox();
    }

    public void OnEnable()
    {
        Checkbox();
    }

    public void Checkbox()
    {
        if (Stuff.autofire_on)
            checkbox_sprite.SetActive(true);
        else
            checkbox_sprite.SetActive(false);
    }

    public void OnClick()
    {
        if (Stuff.autofire_on)
        {
            zombiecount.autofire_on = false;
            Stuff.autofire_on = false;
            checkbox_sprite.SetActive(false);
            fireZone.disableGui = false;
            PlayerPrefs.SetInt("autofire_on", 0);
        }
        else if (!Stuff.autofire_on)
        {
            zombiecount.autofire_on = true;
            Stuff.autofire_on = true;
            checkbox_sprite.SetActive(true);
            fireZone.disableGui = true;
            PlayerPrefs.SetInt("autofire_on", 1);
        }
    }

    public void Main()
    {
    }
}
