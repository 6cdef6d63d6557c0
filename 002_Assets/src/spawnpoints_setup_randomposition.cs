/*
 * Gathers the scene objects _Random_Positions/position_0, _1 and so on into the shared
 * Zombie_Count. After 0.2 seconds it copies each one's can_spawn flag and sets prespawn_ready.
 * Start runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawnpoints_setup_randomposition : MonoBehaviour
{
	public Zombie_Count zombie_count;
	public spawn_point_random_position[] random_position_switch;

	public spawnpoints_setup_randomposition()
	{
		random_position_switch = new spawn_point_random_position[40];
	}

	public virtual void Awake()
	{
		zombie_count = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
	}

	public virtual IEnumerator Start()
	{
		int i = 0;
		for (; i < zombie_count.random_position.Length; i++)
		{
			if (GameObject.Find("_Random_Positions/position_" + i))
			{
				zombie_count.random_position[i] = GameObject.Find("_Random_Positions/position_" + i);
				random_position_switch[i] = (spawn_point_random_position)GameObject.Find("_Random_Positions/position_" + i).GetComponent("spawn_point_random_position");
				zombie_count.random_position_totalsize = zombie_count.random_position_totalsize + 1;
			}
		}
		yield return new WaitForSeconds(0.2f);
		int j = 0;
		// This loop reads indices 0 up to random_position_totalsize minus one. That matches the
		// positions found only when their numbers have no gaps. Found indices must also be below
		// 40, the size of the local array.
		for (; j < zombie_count.random_position_totalsize; j++)
		{
			zombie_count.random_position_switch[j] = random_position_switch[j].can_spawn;
		}
		zombie_count.prespawn_ready = true;
	}

	public virtual void Main()
	{
	}
}
