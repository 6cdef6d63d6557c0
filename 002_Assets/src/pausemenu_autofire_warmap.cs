/*
 * Autofire checkbox for the war map. Start and OnEnable show the tick sprite when
 * Stuff.autofire_on is set. OnClick flips that static flag, updates the sprite and stores 1 or 0
 * under the PlayerPrefs key autofire_on, without touching a spawner or touch zone.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class pausemenu_autofire_warmap : MonoBehaviour
{
    public GameObject checkbox_sprite;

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
            Stuff.autofire_on = false;
            checkbox_sprite.SetActive(false);
            PlayerPrefs.SetInt("autofire_on", 0);
        }
        else if (!Stuff.autofire_on)
        {
            Stuff.autofire_on = true;
            checkbox_sprite.SetActive(true);
            PlayerPrefs.SetInt("autofire_on", 1);
        }
    }

    public void Main()
    {
    }
}
