/*
 * Pins the object named Player to position_check by moving it back every frame it differs. Start
 * needs a Player object to exist.
 */
using System;
using UnityEngine;

[Serializable]
public class player_position_check : MonoBehaviour
{
    public Vector3 position_check;

    public Transform player;

    public virtual void Start()
    {
        player = GameObject.Find("Player").transform;
    }

    public virtual void Update()
    {
        if (player.transform.position != position_check)
        {
            player.transform.position = position_check;
        }
    }
}
