/*
 * Declares a serializable MonoBehaviour whose only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class _Mission_Generator_ZO_nexus : MonoBehaviour
{
	public virtual void Main() { }
}
