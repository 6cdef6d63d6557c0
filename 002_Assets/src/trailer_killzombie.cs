/*
 * Empty component with no fields and no behaviour beyond an empty Main.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class trailer_killzombie : MonoBehaviour
{
    public void Main()
    {
    }
}
