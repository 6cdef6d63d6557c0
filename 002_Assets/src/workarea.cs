using UnityEngine;

/// <summary>
/// Main is empty, so this component adds no behaviour of its own.
/// </summary>
[System.Serializable]
public class workarea : MonoBehaviour
{
	public virtual void Main() { }
}
