/*
 * Player contact disables this trigger's collider and raises the third-zombies flag in Stuff and
 * in the Zombie_Count found on _SuperSpawner. It also removes the down icon if one is assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_trigger_3rdzombies : MonoBehaviour
{
	public bool triggered;

	public Zombie_Count zombiecount;

	public GameObject down_icon;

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
			Stuff.Tutorial_trigger_3rd = true;
			zombiecount.Tutorial_trigger_3rdzombies = true;
			if (down_icon)
			{
				Destroy(down_icon);
			}
			triggered = true;
		}
	}
}
