/*
 * When a Player-tagged object stays in this trigger after tutorial step 050 has started, this sets
 * Stuff.Tutorial_pickup_gun and destroys the pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_pickup_gun : MonoBehaviour
{
	public Tutorial_Control_ZO tutorialcontrol;

	public void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.transform.tag == "Player" && tutorialcontrol.Step_050_start)
		{
			this.collider.enabled = false;
			Stuff.Tutorial_pickup_gun = true;
			Destroy(this.gameObject);
		}
	}
}
