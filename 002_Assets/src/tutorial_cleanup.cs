/*
 * Has no behavior: Start and Main are both empty.
 */
using UnityEngine;

[System.Serializable]
public class tutorial_cleanup : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
