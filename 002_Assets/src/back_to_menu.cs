/*
 * Declares a serializable MonoBehaviour whose only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class back_to_menu : MonoBehaviour
{
	public virtual void Main() { }
}
