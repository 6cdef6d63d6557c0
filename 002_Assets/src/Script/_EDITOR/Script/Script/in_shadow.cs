/*
 * Holds a single public bool zt and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class in_shadow : MonoBehaviour
{
    public bool zt;
}
