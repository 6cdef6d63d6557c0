/*
 * On start, locks the LODGroup to its most detailed level when Stuff.graphics_setting is 2;
 * otherwise the LOD selection is left unchanged.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class trailer_LOD : MonoBehaviour
{
    public LODGroup lodgroup;

    public void Start()
    {
        lodgroup = GetComponent(typeof(LODGroup)) as LODGroup;

        if (Stuff.graphics_setting == 2)
            lodgroup.ForceLOD(0);
    }

    public void ManualCulling()
    {        
    }

    public void Main()
    {
    }
}
