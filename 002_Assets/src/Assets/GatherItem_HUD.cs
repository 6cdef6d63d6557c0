/*
 * Pulses the object with LeanTween: its scale goes to 3 on each axis over 0.6 seconds and back, in
 * a ping-pong loop repeated 30000 times.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherItem_HUD : MonoBehaviour
{
    public GatherItem_HUD()
    {
    }

    public virtual void Start()
    {
        LeanTween.scale(this.gameObject, new Vector3(3, 3, 3), 0.6f, new object[]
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
