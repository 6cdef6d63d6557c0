/*
 * Five seconds after the scene starts, loads the level named in Stuff.location.
 */
using System;
using UnityEngine;

[Serializable]
public class mission_loader_script : MonoBehaviour
{
    public virtual void Start()
    {
        StartCoroutine_Auto(LoadLevel());
    }

    public virtual System.Collections.IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel(Stuff.location);
    }
}
