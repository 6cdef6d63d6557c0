/*
 * Forces a garbage collection, destroys any object named _SuperSpawner, and immediately loads
 * mission_loader.
 */
using System;
using UnityEngine;

[Serializable]
public class mission_preloader : MonoBehaviour
{
    public virtual void Start()
    {
        GC.Collect();
        if (GameObject.Find("_SuperSpawner"))
        {
            UnityEngine.Object.Destroy(GameObject.Find("_SuperSpawner"));
        }
        Application.LoadLevel("mission_loader");
    }
}
