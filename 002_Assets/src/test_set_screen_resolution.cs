/*
 * Empty component: Start and Main contain no code.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class test_set_screen_resolution : MonoBehaviour
{
    public void Start()
    {
    }

    public void Main()
    {
    }
}
