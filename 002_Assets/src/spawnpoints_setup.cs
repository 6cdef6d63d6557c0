/*
 * Fills the shared Zombie_Spawn's arrays from scene objects named
 * _SuperSpawnerPoints/zombie_spawn_ followed by the array index.
 */
using UnityEngine;

[System.Serializable]
public class spawnpoints_setup : MonoBehaviour
{
	public Zombie_Spawn ZombieSpawn;

	public virtual void Awake()
	{
		ZombieSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Spawn)) as Zombie_Spawn;
	}

	public virtual void Start()
	{
		int i = 0;
		for (; i < ZombieSpawn.spawn_point.Length; i++)
		{
			// A missing index leaves its slot untouched. With only _0 and _2 present, slots 0 and
			// 2 are filled, and total_spawn_points rises by 2 from its current value.
			if (GameObject.Find("_SuperSpawnerPoints/zombie_spawn_" + i))
			{
				ZombieSpawn.spawn_point[i] = GameObject.Find("_SuperSpawnerPoints/zombie_spawn_" + i);
				ZombieSpawn.spawn_point_switch[i] = (spawn_point_switch)GameObject.Find("_SuperSpawnerPoints/zombie_spawn_" + i).GetComponent("spawn_point_switch");
				ZombieSpawn.total_spawn_points = ZombieSpawn.total_spawn_points + 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}
