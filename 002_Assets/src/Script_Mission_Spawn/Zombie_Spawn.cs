/*
 * Drives zombie spawning for a mission. Start loads six enemy prefabs and their color codes from
 * the shared Stuff settings, picks an alternate prefab by mission level and clamps the on-screen
 * limits. Each frame, Update retries Prespawn until it marks itself done, then counts down
 * time_wait and calls SpawnZombie. SpawnZombie instantiates one enemy at a random open spawn point
 * while Zombie_Count.count is under the cap, or the boss once in BOSS missions. The Zombie_Count
 * and spawner_global components on the same GameObject hold the live count, the pre-spawn
 * positions and the readiness flag.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Zombie_Spawn : MonoBehaviour
{
	public GameObject boss;

	public GameObject boss_health_bar_prefab;

	public GameObject boss_headbone_offset;

	public GameObject boss_headbone_offset_spawned;

	public GameObject boss_icon;

	public GameObject boss_icon_offset_spawned;

	public GameObject[] enemy;

	/// <summary>
	/// Per-slot color code; Prespawn and SpawnZombie turn codes into flags on the spawned
	/// Zombie_Brain.
	/// </summary>
	public int[] enemy_color;

	/// <summary>
	/// Chosen in Start by mission level; used instead of the picked prefab for the numbered prefabs
	/// tested in Prespawn, and in SpawnZombie only in SNIPER missions.
	/// </summary>
	public GameObject alternate_zombie;

	public UnityEngine.NavMeshAgent[] enemy_navmesh;

	public float navmesh_baseoffset;

	public GameObject[] spawn_point;

	/// <summary>
	/// Matches spawn_point by index; SpawnZombie reads can_spawn for indices below
	/// total_spawn_points.
	/// </summary>
	public spawn_point_switch[] spawn_point_switch;

	/// <summary>
	/// Must not exceed 20, the size of spawn_point_switch and open_spawn_point, which the scan in
	/// SpawnZombie indexes.
	/// </summary>
	public int total_spawn_points;

	public GameObject last_enemy;

	public GameObject enemy_spawned;

	public Zombie_Brain enemy_brain;

	public Zombie_Count zombie_count;

	public int enemy_select;

	public int spawn_point_select;

	public float time_wait;

	public float time_wait_count;

	public spawner_global spawnerglobal;

	public bool empty;

	public float wave_wait_time;

	public bool boss_spawned;

	/// <summary>
	/// Cleared when SpawnZombie raises the radio alert and set again by RadioAlert, so the alert is
	/// not raised again until then.
	/// </summary>
	public bool can_play_audio;

	public int prespawn_point_select;

	public bool prespawn_done;

	/// <summary>
	/// Rebuilt on each SpawnZombie call; its first open_spawn_count entries are indices of spawn
	/// points whose switch allows spawning.
	/// </summary>
	public int[] open_spawn_point;

	public int open_spawn_count;

	/// <summary>
	/// Number of pre-spawn positions whose switch is on; more than 2 are needed for Prespawn to
	/// place zombies.
	/// </summary>
	public int can_prespawn;

	public Zombie_Spawn()
	{
		enemy = new GameObject[6];
		enemy_color = new int[6];
		enemy_navmesh = new UnityEngine.NavMeshAgent[6];
		navmesh_baseoffset = -0.02f;
		spawn_point = new GameObject[20];
		this.spawn_point_switch = new spawn_point_switch[20];
		time_wait = 1.5f;
		wave_wait_time = 6;
		can_play_audio = true;
		open_spawn_point = new int[20];
	}

	/// <summary>
	/// Needs spawner_global and Zombie_Count on this same GameObject. Starting the countdown at
	/// time_wait puts the first SpawnZombie call 1.5 seconds in; the SNIPER change in Start only
	/// affects later intervals.
	/// </summary>
	public void Awake()
	{
		can_prespawn = 0;
		enemy_select = UnityEngine.Random.Range(0, enemy.Length);
		time_wait_count = time_wait;
		spawnerglobal = (spawner_global)this.GetComponent(typeof(spawner_global));
		zombie_count = (Zombie_Count)this.GetComponent(typeof(Zombie_Count));
		GGManager.hidebanner();
		MyGameManagerController.isShow = false;
		Debug.Log("Zombie_Spawn function Awake - complete");
	}

	public void Start()
	{
		// Alternate prefab by mission level: below 8, 8 to 11, 12 to 19, and 20 or more.
		if (Stuff.mission_level < 8)
			alternate_zombie = (GameObject)Resources.Load("zombie_06_male_casual");
		else if (Stuff.mission_level >= 8 && Stuff.mission_level < 12)
			alternate_zombie = (GameObject)Resources.Load("zombie_07_police");
		else  if (Stuff.mission_level >= 12 && Stuff.mission_level < 20)
			alternate_zombie = (GameObject)Resources.Load("zombie_08_male_fat");
		else if (Stuff.mission_level >= 20)
			alternate_zombie = (GameObject)Resources.Load("zombie_11_soldier_big");
		enemy[0] = (GameObject)Resources.Load(Stuff.zombie_1);
		enemy[1] = (GameObject)Resources.Load(Stuff.zombie_2);
		enemy[2] = (GameObject)Resources.Load(Stuff.zombie_3);
		enemy[3] = (GameObject)Resources.Load(Stuff.zombie_4);
		enemy[4] = (GameObject)Resources.Load(Stuff.zombie_5);
		enemy[5] = (GameObject)Resources.Load(Stuff.zombie_6);
		enemy_color[0] = Stuff.zombie_color_1;
		enemy_color[1] = Stuff.zombie_color_2;
		enemy_color[2] = Stuff.zombie_color_3;
		enemy_color[3] = Stuff.zombie_color_4;
		enemy_color[4] = Stuff.zombie_color_5;
		enemy_color[5] = Stuff.zombie_color_6;
		if (!boss)
		{
			if (Stuff.boss_prefab)
			{
				boss = Stuff.boss_prefab;
			}
		}
		boss_spawned = false;
		can_play_audio = true;
		// Sets baseOffset on each loaded prefab's NavMeshAgent, so clones instantiated later carry
		// the -0.02 offset. Each of the six Resources paths must resolve to a prefab with a
		// NavMeshAgent, or this loop throws.
		for (int i = 0; i < enemy.Length; i++)
		{
			enemy_navmesh[i] = (UnityEngine.NavMeshAgent)enemy[i].GetComponent("NavMeshAgent");
			enemy_navmesh[i].baseOffset = navmesh_baseoffset;
		}
		if (Stuff.mission_type == "SNIPER")
		{
			// Sniper missions spawn every 2 seconds instead of 1.5.
			time_wait = 2;
		}
		// Clamps the shared on-screen cap to 6..10 and the pre-spawn amount to at most 6; for
		// example, a configured 12 becomes 10.
		if (Stuff.zombies_onscreen < 6)
		{
			Stuff.zombies_onscreen = 6;
		}
		else if (Stuff.zombies_onscreen > 10)
		{
			Stuff.zombies_onscreen = 10;
		}
		if (Stuff.zombie_prespawn_amount > 6)
		{
			Stuff.zombie_prespawn_amount = 6;
		}
		if (Application.loadedLevelName == "level_highway_A")
		{
			zombie_count.speed_type = 2;
		}
		Debug.Log("Zombie_Spawn function START - complete");
	}

	/// <summary>
	/// Until Zombie_Count reports its random positions ready, this returns without setting
	/// prespawn_done, so Update calls it again next frame. Each of Stuff.zombie_prespawn_amount
	/// zombies goes to a random entry among all random_position slots. It is offset by up to 0.5 on
	/// x and z and turned to a whole-degree yaw from 0 to 359.
	/// </summary>
	public void Prespawn()
	{
		// Setting prespawn_done here sends RESCUE missions to the else branch below, so they never
		// pre-spawn.
		if (Stuff.mission_type == "RESCUE")
		{
			prespawn_done = true;
		}
		if (zombie_count.prespawn_ready)
		{
			can_prespawn = 0; //this frame's open positions
			for (int i = 0; i < zombie_count.random_position_totalsize; i++)
			{
				if (zombie_count.random_position_switch[i])
				{
					can_prespawn++;
				}
				if (can_prespawn > 100)
				{
					can_prespawn = 0;
				}
			}
			// With 2 or fewer switched-on positions nothing is spawned, yet prespawn_done is still
			// set, so the pre-spawn is not retried.
			if (!prespawn_done && can_prespawn > 2)
			{
				for (int i = 0; i < Stuff.zombie_prespawn_amount; i++)
				{
					Debug.Log("Pre Spawn Zombie " + i);
					prespawn_point_select = UnityEngine.Random.Range(0, zombie_count.random_position_totalsize);
					// Only the first four enemy slots are used for pre-spawning.
					enemy_select = UnityEngine.Random.Range(0, 4);
					Quaternion rotation = Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0);
					// Characters 7 and 8 of the prefab name hold its two-digit number; for
					// example, "zombie_20_dog_A" gives "20". Numbers 16 to 22 and 26 to 28 are
					// replaced by alternate_zombie and get no Zombie_Brain flags.
					if (enemy[enemy_select].name.Substring(7, 2) == "20" || enemy[enemy_select].name.Substring(7, 2) == "21" || enemy[enemy_select].name.Substring(7, 2) == "22" || enemy[enemy_select].name.Substring(7, 2) == "16" || enemy[enemy_select].name.Substring(7, 2) == "17" || enemy[enemy_select].name.Substring(7, 2) == "18" || enemy[enemy_select].name.Substring(7, 2) == "19" || enemy[enemy_select].name.Substring(7, 2) == "26" || enemy[enemy_select].name.Substring(7, 2) == "27" || enemy[enemy_select].name.Substring(7, 2) == "28")
						enemy_spawned = (GameObject)Instantiate(alternate_zombie, zombie_count.random_position[prespawn_point_select].transform.position + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)), rotation);
					else
					{
						enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], zombie_count.random_position[prespawn_point_select].transform.position + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)), rotation);
						enemy_brain = (Zombie_Brain)enemy_spawned.GetComponent(typeof(Zombie_Brain));
						// Code 0 sets is_prespawn, 1 adds is_burnt, 2 sets is_red and is_angry
						// without is_prespawn; other codes set nothing.
						switch (enemy_color[enemy_select])
						{
							case 0:
								enemy_brain.is_prespawn = true;
								break;
							case 1:
								enemy_brain.is_burnt = true;
								enemy_brain.is_prespawn = true;
								break;
							case 2:
								enemy_brain.is_red = true;
								enemy_brain.is_angry = true;
								break;
						}
					}
					// Pre-spawned zombies count toward Zombie_Count.count and so toward the
					// on-screen cap checked in SpawnZombie.
					zombie_count.count++;
				}
				prespawn_done = true;
			}
			else
			{
				prespawn_done = true;
			}
		}
	}

	public void Update()
	{
		if (!prespawn_done)
		{
			Prespawn();
		}
		// The countdown stops at 0. The timer restarts even when SpawnZombie places nothing, so
		// spawn attempts come once per interval.
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		if (time_wait_count <= 0 && spawnerglobal.ready && !Stuff.mission_complete && !Stuff.paused)
		{
			System.GC.Collect();
			time_wait_count = time_wait;
			SpawnZombie();
		}
	}

	/// <summary>
	/// Re-enables the radio alert after wave_wait_time / 1.5 seconds, which is 4 seconds with the
	/// default of 6.
	/// </summary>
	public IEnumerator RadioAlert()
	{
		yield return new WaitForSeconds(wave_wait_time / 1.5f);
		can_play_audio = true;
	}

	/// <summary>
	/// Spawns at most one enemy per call. It needs the live count below Stuff.zombies_onscreen, at
	/// least 2 open spawn points and fewer than 55 total spawns. Each spawn, boss included, raises
	/// both the live count and Stuff.total_enemy_spawns.
	/// </summary>
	public void SpawnZombie()
	{
		if (!Stuff.paused)
		{
			if (zombie_count.count < Stuff.zombies_onscreen && spawnerglobal.ready && !Stuff.mission_complete)
			{
				Debug.Log("Zombie_Spawn function UPDATE - init loop");
				// Raises the shared approaching flag as type "soldier" only when no other approach
				// is active and the radio is free.
				if (Stuff.mission_type != "DEFEND" && !Stuff.radio_busy && can_play_audio && Stuff.approach_type == "none")
				{
					if (Stuff.aircraft_onscreen == 0 || Stuff.vehicles_onscreen == 0)
					{
						Stuff.enemy_approaching = true;
						Stuff.approach_type = "soldier";
						can_play_audio = false;
					}
				}
				enemy_select = UnityEngine.Random.Range(0, enemy.Length);
				Debug.Log("spawn_point_select init");
				open_spawn_count = 0;
				// Example: with switches open at indices 3, 7 and 12, open_spawn_count is 3 and
				// the pick below returns one of those three indices.
				for (int i = 0; i < total_spawn_points; i++)
				{
					if (spawn_point_switch[i].can_spawn)
					{
						open_spawn_point[open_spawn_count] = i;
						open_spawn_count++;
					}
				}
				if (open_spawn_count >= 2 && Stuff.total_enemy_spawns < 55)
				{
					spawn_point_select = open_spawn_point[UnityEngine.Random.Range(0, open_spawn_count)];
					Debug.Log("Instantiate Zombie");
					// The boss appears once, on the first spawn after more than a quarter of
					// Stuff.total_enemies have spawned; with 40 enemies, that is spawn number 12.
					if (Stuff.mission_type == "BOSS" && Stuff.total_enemy_spawns > Stuff.total_enemies / 4 && !boss_spawned)
					{
						boss_spawned = true;
						enemy_spawned = (GameObject)Instantiate(boss, spawn_point[spawn_point_select].transform.position, Quaternion.identity);
						Stuff.boss_prefab_spawned = enemy_spawned;
						enemy_brain = (Zombie_Brain)enemy_spawned.GetComponent(typeof(Zombie_Brain));
						enemy_brain.is_boss = true;
						enemy_brain.hitpoints = Stuff.boss_health;
						enemy_brain.is_angry = Stuff.boss_angry;
						// The marker is parented to the boss head bone and then lifted 2.8 units
						// in world space, and it is published as Stuff.boss_headbone. The icon is
						// parented to the same bone at the boss's root position.
						boss_headbone_offset_spawned = (GameObject)Instantiate(boss_headbone_offset, enemy_spawned.transform.position, Quaternion.identity);
						boss_headbone_offset_spawned.transform.parent = enemy_brain.head_bone;
						boss_headbone_offset_spawned.transform.position = boss_headbone_offset_spawned.transform.position + Vector3.up * 2.8f;
						Stuff.boss_headbone = boss_headbone_offset_spawned;
						Instantiate(boss_health_bar_prefab, enemy_spawned.transform.position, Quaternion.identity);
						Stuff.boss_approaching = true;
						boss_icon_offset_spawned = (GameObject)Instantiate(boss_icon, enemy_spawned.transform.position, Quaternion.identity);
						boss_icon_offset_spawned.transform.parent = enemy_brain.head_bone;
					}
					else
					{
						// Same prefab-number test as in Prespawn; here these prefabs become
						// alternate_zombie only in SNIPER missions, and they never get color
						// flags.
						if (enemy[enemy_select].name.Substring(7, 2) == "20" || enemy[enemy_select].name.Substring(7, 2) == "21" || enemy[enemy_select].name.Substring(7, 2) == "22" || enemy[enemy_select].name.Substring(7, 2) == "16" || enemy[enemy_select].name.Substring(7, 2) == "17" || enemy[enemy_select].name.Substring(7, 2) == "18" || enemy[enemy_select].name.Substring(7, 2) == "19" || enemy[enemy_select].name.Substring(7, 2) == "26" || enemy[enemy_select].name.Substring(7, 2) == "27" || enemy[enemy_select].name.Substring(7, 2) == "28")
						{
							if (Stuff.mission_type == "SNIPER")
							{
								enemy_spawned = (GameObject)Instantiate(alternate_zombie, spawn_point[spawn_point_select].transform.position, Quaternion.identity);
							}
							else
							{
								enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point[spawn_point_select].transform.position, Quaternion.identity);
							}
						}
						else
						{
							enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point[spawn_point_select].transform.position, Quaternion.identity);
							// Code 1 marks the zombie burnt, code 2 red and angry; 0 or any other
							// code leaves the brain unchanged.
							switch (enemy_color[enemy_select])
							{
								case 1:
									if (enemy_spawned)
									{
										enemy_brain = (Zombie_Brain)enemy_spawned.GetComponent(typeof(Zombie_Brain));
										if (enemy_brain)
										{
											enemy_brain.is_burnt = true;
										}
									}
									break;
								case 2:
									if (enemy_spawned)
									{
										enemy_brain = (Zombie_Brain)enemy_spawned.GetComponent(typeof(Zombie_Brain));
										if (enemy_brain)
										{
											enemy_brain.is_red = true;
											enemy_brain.is_angry = true;
										}
									}
									break;
							}
						}
					}
					// Holds the prefab, not the spawned instance.
					last_enemy = enemy[enemy_select];
					zombie_count.count++;
					Stuff.total_enemy_spawns++;
					zombie_count.total_spawns = Stuff.total_enemy_spawns;
				}
			}
			else if (zombie_count.count == Stuff.zombies_onscreen)
			{
				// Runs only when the live count equals the cap exactly. Update gets here once per
				// interval while the count is full, so each such interval starts another
				// RadioAlert.
				StartCoroutine(RadioAlert());
			}
		}
	}
}
