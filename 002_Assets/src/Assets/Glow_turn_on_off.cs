/*
 * Component with no behaviour: it has an empty constructor and Main only.
 */
using System;
using UnityEngine;

[Serializable]
public class Glow_turn_on_off : MonoBehaviour
{
    public Glow_turn_on_off()
    {
    }

    public virtual void Main()
    {
    }
}
