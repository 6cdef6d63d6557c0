/*
 * Destroys its own GameObject three seconds after it starts.
 */
using UnityEngine;

[System.Serializable]
public class bird_dead_destroy : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		Destroy (this.gameObject, 3f);
	}
	
}
