/*
 * Destroys its object one second after spawning, or at once if the game is paused when it starts;
 * the pause state is checked only at start.
 */
using System;
using UnityEngine;

[Serializable]
public class muzzleflash_destroy : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        if (!Stuff.paused)
        {
            yield return new WaitForSeconds(1);
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
