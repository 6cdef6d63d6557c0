/*
 * Each frame, copies the hips transform's x and z onto this object while keeping its own height.
 */
using UnityEngine;

[System.Serializable]
public class attach_shadow_to_hips : MonoBehaviour
{
	public Transform	hips;
	

	public virtual void Update ()
	{
		var position = transform.position;
		position.x = hips.position.x;
		transform.position = position;
		position = transform.position;
		position.z = hips.position.z;
		transform.position = position;
	}
	
}
