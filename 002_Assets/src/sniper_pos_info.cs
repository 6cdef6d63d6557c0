/*
 * Holds Inspector references to three sniper vehicle positions and two defend-target objects; it
 * has no behaviour of its own.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class sniper_pos_info : MonoBehaviour
{
    public Transform[] sniper_vehicle_pos = new Transform[3];
    public GameObject defend_target;
    public GameObject defend_target_B;

    public void Main()
    {
    }
}
