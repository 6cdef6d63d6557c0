/*
 * Counts grenade button clicks in the Zombie_Count of the _SuperSpawner object and resets the
 * count to 0 at Start, which fails if that object is missing.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Tutorial_grenadebutton : MonoBehaviour
{
	public Zombie_Count zombiecount;

	public void Awake()
	{
		if (GameObject.Find("_SuperSpawner"))
		{
			zombiecount = (Zombie_Count)GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		}
	}

	public void Start()
	{
		zombiecount.times_grenadebutton_clicked = 0;
	}

	public void OnClick()
	{
		zombiecount.times_grenadebutton_clicked++;
	}
}
