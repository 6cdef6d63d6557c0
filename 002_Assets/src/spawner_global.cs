/*
 * Keeps this object alive across scene loads; the ready flag is not set here.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class spawner_global : MonoBehaviour
{
    public bool ready;

    public void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Main()
    {
    }
}
