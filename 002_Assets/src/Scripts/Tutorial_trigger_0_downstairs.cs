/*
 * The first Player contact disables this trigger, removes the down icon if one is assigned, and
 * sets triggered so the contact is handled once.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_trigger_0_downstairs : MonoBehaviour
{
	public bool triggered;

	public GameObject down_icon;

	public void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.transform.tag == "Player" && !triggered)
		{
			this.collider.enabled = false;
			if (down_icon)
			{
				Destroy(down_icon);
			}
			triggered = true;
		}
	}
}
