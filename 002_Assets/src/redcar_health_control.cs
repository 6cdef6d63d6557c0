/*
 * Start replaces the 399 default with Stuff.defendtarget_sethealth. Every frame, the current
 * health is copied into Stuff.defendtarget_hitpoints.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class redcar_health_control : MonoBehaviour
{
    public float health = 399;
    public float health_50;
    public float health_25;

    public void Start()
    {
        health = Stuff.defendtarget_sethealth;

        Stuff.defendtarget_hitpoints = health;        

        health_50 = health / 2;
        health_25 = health / 4;
    }

    public void Update()
    {        
        Stuff.defendtarget_hitpoints = health;
    }

    public void Main()
    {
    }
}
