/*
 * Empty Update, so the component does nothing each frame.
 */
using UnityEngine;

[System.Serializable]
public class fps_position_checker : MonoBehaviour
{
    void Update()
    {
    }
}
