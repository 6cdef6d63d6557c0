/*
 * Player contact disables this trigger's collider, so the flag Stuff.Tutorial_trigger_2nd and
 * triggered are set once.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Tutorial_trigger_2nd : MonoBehaviour
{
	public bool triggered;

	public void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.transform.tag == "Player")
		{
			this.collider.enabled = false;
			Stuff.Tutorial_trigger_2nd = true;
			triggered = true;
		}
	}
}
