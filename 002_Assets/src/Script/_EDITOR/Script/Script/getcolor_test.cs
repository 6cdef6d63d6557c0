/*
 * Empty Start, so adding it does nothing at startup.
 */
using UnityEngine;

[System.Serializable]
public class getcolor_test : MonoBehaviour
{
    void Start()
    {
    }
}
