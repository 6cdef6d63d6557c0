/*
 * Empty component: it can be attached to an object but runs no code.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class puke_shrink : MonoBehaviour
{
    public void Main()
    {
    }
}
