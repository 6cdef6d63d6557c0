/*
 * Player contact disables this trigger's collider and raises the fourth-zombie flag in Stuff and
 * in the Zombie_Count found on _SuperSpawner. That Zombie_Count must have been found in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_trigger_4thzombie : MonoBehaviour
{
	public bool triggered;

	public Zombie_Count zombiecount;

	public void Awake()
	{
		if (GameObject.Find("_SuperSpawner"))
		{
			zombiecount = (Zombie_Count)GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		}
	}

	public void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.transform.tag == "Player")
		{
			this.collider.enabled = false;
			Stuff.Tutorial_trigger_4th = true;
			zombiecount.Tutorial_trigger_4thzombie = true;
			triggered = true;
		}
	}
}
