/*
 * When a collider tagged Enemy enters this trigger, it is sent PlayZombieSound, with no error if
 * nothing receives it. Colliders with other tags are only recorded in hit_material.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class zombie_sound_trigger : MonoBehaviour
{
    public string hit_material;
    
    public void Start()
    {               
    }

    public void OnTriggerEnter(Collider collisionInfo)
    {
        hit_material = collisionInfo.transform.tag;

        if (hit_material == "Enemy")
            collisionInfo.transform.SendMessage("PlayZombieSound", SendMessageOptions.DontRequireReceiver);
    }

    public void Main()
    {
    }
}
