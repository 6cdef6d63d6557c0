using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

/// <summary>
/// On start, turns this object toward the spawned red_car(Clone). After 0.1 s, it copies the
/// object's yaw and pitch into the aimHorz and aimVert values of the Player's DemoFppCharaJS.
/// </summary>
[Serializable]
public class sniper_lookat : MonoBehaviour
{
    public Transform red_car;
    public DemoFppCharaJS player_controlfreak;

    public IEnumerator Start()
    {
        red_car = GameObject.Find("red_car(Clone)").transform;

        transform.LookAt(red_car);

        player_controlfreak = GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS;

        yield return new WaitForSeconds(0.1f);
        player_controlfreak.aimHorz = transform.eulerAngles.y;
        player_controlfreak.aimVert = transform.eulerAngles.x;
    }

    public void Main()
    {
    }
}
