/*
 * Each frame, sets the object's uniform scale to its distance from "Player" times factor. Example:
 * 40 units away at 0.05 gives a scale of 2.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherItem_HUD_scale : MonoBehaviour
{
    public Transform player;

    public float dist_to_player;

    public float adjusted_scale;

    public float factor;

    public GatherItem_HUD_scale()
    {
        factor = 0.05f;
    }

    public virtual void Start()
    {
        player = GameObject.Find("Player").transform;
    }

    public virtual void Update()
    {
        dist_to_player = Vector3.Distance(this.transform.position, player.position);
        adjusted_scale = dist_to_player * factor;
        this.transform.localScale = new Vector3(adjusted_scale, adjusted_scale, adjusted_scale);
    }

    public virtual void Main()
    {
    }
}
