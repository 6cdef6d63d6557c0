/*
 * Declares a serializable MonoBehaviour whose only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class disable_mobile_controls : MonoBehaviour
{
	public virtual void Main() { }
}
