/*
 * The first time Stuff.mission_complete is true, fades this object's audio to volume 0 at pitch 1
 * over one second.
 */
using System;
using UnityEngine;

[Serializable]
public class music_off : MonoBehaviour
{
    public bool switch_on_stop;

    public virtual void Update()
    {
        if (Stuff.mission_complete && !switch_on_stop)
        {
            switch_on_stop = true;
            iTween.AudioTo(gameObject, 0, 1, 1);
        }
    }
}
