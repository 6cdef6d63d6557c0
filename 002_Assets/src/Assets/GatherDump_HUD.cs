/*
 * Makes the object pulse. Awake caches its starting scale, and Start tweens it with LeanTween to
 * double that size over 0.7 seconds and back, ping-ponging 30000 times.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherDump_HUD : MonoBehaviour
{
    public float scale_x;

    public float scale_y;

    public float scale_z;

    public GatherDump_HUD()
    {
    }

    public virtual void Awake()
    {
        // Read in Awake so that Start's target is based on the untouched size.
        scale_x = this.transform.localScale.x;
        scale_y = this.transform.localScale.y;
        scale_z = this.transform.localScale.z;
    }

    public virtual void Start()
    {
        LeanTween.scale(this.gameObject, new Vector3(scale_x * 2, scale_y * 2, scale_z * 2), 0.7f, new object[]
        {
            "ease", 
            LeanTweenType.easeOutQuad, 
            "useEstimatedTime", 
            true, 
            "repeat", 
            30000, 
            "loopType", 
            LeanTweenType.pingPong
        });
    }

    public virtual void Main()
    {
    }
}
