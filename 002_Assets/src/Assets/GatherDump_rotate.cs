/*
 * Spins the object at 50 degrees per second around local Y for FOOD missions and local Z for GAS;
 * other types stay still.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherDump_rotate : MonoBehaviour
{
    public GatherDump_rotate()
    {
    }

    public virtual void Update()
    {
        if (Stuff.gather_type == "FOOD")
        {
            this.transform.Rotate(0, Time.deltaTime * 50, 0);
        }
        else
        {
            if (Stuff.gather_type == "GAS")
            {
                this.transform.Rotate(0, 0, Time.deltaTime * 50);
            }
        }
    }

    public virtual void Main()
    {
    }
}
