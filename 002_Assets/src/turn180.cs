/*
 * Button that turns the Player around. OnClick sets the pitch on DemoFppCharaJS to zero and adds
 * 180 degrees to the yaw, or subtracts 180 when left_button is set.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class turn180 : MonoBehaviour
{
    public bool left_button;
    public DemoFppCharaJS player_controlfreak;

    public void Start()
    {
        player_controlfreak = GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS;
    }

    public void OnClick()
    {
        player_controlfreak.aimVert = 0;

        if (left_button)
            player_controlfreak.aimHorz = player_controlfreak.aimHorz - 180;
        else
            player_controlfreak.aimHorz = player_controlfreak.aimHorz + 180;
    }

    public void Main()
    {
    }
}
