/*
 * Destroys its own GameObject deadTime seconds after Awake runs.
 */
using UnityEngine;

[System.Serializable]
public class DeadTime : MonoBehaviour
{
	public float deadTime;

	public virtual void Awake()
	{
		GameObject.Destroy(this.gameObject, deadTime);
	}

	public virtual void Main()
	{
	}
}
