/*
 * Slow-motion grenade. It detonates on its first collision or after detonate_time seconds,
 * whichever comes first, and the detonated flag stops ScaleTime from starting twice. ScaleTime
 * spawns the explosion prefab, plays the sound, hides the renderer and sets slowmo_grenade_on for
 * 10 seconds, in Stuff and in the spawner's Zombie_Count if one was found.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class slowmo_grenade : MonoBehaviour
{
    public Zombie_Count zombiecount;
    public float detonate_time = 2;
    public Transform explosivePrefab;
    public bool detonated;

    public IEnumerator Start()
    {
        // Zombie_Count is optional here; ScaleTime checks it before use, so without _SuperSpawner
        // only the Stuff flag changes.
        if (GameObject.Find("_SuperSpawner"))
            zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;

        yield return new WaitForSeconds(detonate_time);

        if (!detonated)
        {
            detonated = true;
            StartCoroutine(ScaleTime());
        }
    }

    public void OnCollisionEnter(Collision collisionInfo)
    {
        if (!detonated)
        {
            detonated = true;
            StartCoroutine(ScaleTime());
        }
    }

    public IEnumerator ScaleTime()
    {
        Instantiate(explosivePrefab, transform.position, Quaternion.identity);

        audio.Play();
        renderer.enabled = false;

        if (zombiecount) zombiecount.slowmo_grenade_on = true;
        Stuff.slowmo_grenade_on = true;

        yield return new WaitForSeconds(10);

        if (zombiecount) zombiecount.slowmo_grenade_on = false;
        Stuff.slowmo_grenade_on = false;
    }

    public void Main()
    {
    }
}
