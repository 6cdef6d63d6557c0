/*
 * Spawns zombies for testing from all 29 prefabs named in zombie_array, with no on-screen cap and
 * no mission-state checks. Every time_wait seconds, SpawnZombie places one prefab from a window of
 * four consecutive entries at one of six spawn points. Keys move that window and set speed_type on
 * the Zombie_Count of the _SuperSpawner object. It shares the radio-approach flags in Stuff but
 * never resets can_play_audio, so it raises the alert at most once.
 */
using System;
using UnityEngine;

[Serializable]
public class Zombie_Spawn_TRAILER : MonoBehaviour
{
	public Zombie_Count zombiecount;

	public string[] zombie_array;

	public int zombie_range;

	public GameObject[] enemy;

	public int[] enemy_color;

	public UnityEngine.NavMeshAgent[] enemy_navmesh;

	public float navmesh_baseoffset;

	public GameObject[] spawn_point;

	public GameObject last_enemy;

	public GameObject enemy_spawned;

	public Zombie_Brain enemy_brain;

	public int enemy_select;

	public int spawn_point_select;

	public float time_wait;

	public float time_wait_count;

	public bool empty;

	public float wave_wait_time;

	public bool can_play_audio;

	/// <summary>
	/// Start replaces the six-entry enemy arrays with arrays sized to zombie_array. All six
	/// spawn_point slots must be assigned, since SpawnZombie picks any of them.
	/// </summary>
	public Zombie_Spawn_TRAILER()
	{
		zombie_array = new[] {
							"zombie_00_female_casual",
							"zombie_01_female_office",
							"zombie_02_old_man",
							"zombie_03_female_sport",
							"zombie_04_male_black",
							"zombie_05_female_sport_brown",
							"zombie_06_male_casual",
							"zombie_07_police",
							"zombie_08_male_fat",
							"zombie_09_soldier_A",
							"zombie_10_soldier_A_armor",
							"zombie_11_soldier_big",
							"zombie_12_soldier_big_bomber",
							"zombie_13_ghoul",
							"zombie_14_ghoul_fire",
							"zombie_15_ghoul_firetoss",
							"zombie_16_puker_female_sport",
							"zombie_17_puker_old_man",
							"zombie_18_puker_female_brown",
							"zombie_19_puker_male_black",
							"zombie_20_dog_A",
							"zombie_21_dog_B",
							"zombie_22_dog_C",
							"zombie_23_Boss_A",
							"zombie_24_Boss_B",
							"zombie_25_Boss_C",
							"zombie_26_puker_armor",
							"zombie_27_puker_male_fat",
							"zombie_28_puker_soldier_big"
		};
		enemy = new GameObject[6];
		enemy_color = new int[6];
		enemy_navmesh = new UnityEngine.NavMeshAgent[6];
		navmesh_baseoffset = -0.02f;
		spawn_point = new GameObject[6];
		time_wait = 1.5f;
		wave_wait_time = 6;
		can_play_audio = true;
	}

	public void Awake()
	{
		if (GameObject.Find("_SuperSpawner"))
		{
			zombiecount = (Zombie_Count)GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		}
		enemy_select = UnityEngine.Random.Range(0, enemy.Length);
		time_wait_count = time_wait;
		Debug.Log("Zombie_Spawn function Awake - complete");
	}

	/// <summary>
	/// Every name must load to a prefab with a NavMeshAgent; baseOffset is set on the prefab, so
	/// clones inherit it.
	/// </summary>
	public void Start()
	{
		enemy = new GameObject[zombie_array.Length];
		enemy_navmesh = new UnityEngine.NavMeshAgent[zombie_array.Length];
		for (int i = 0; i < zombie_array.Length; i++)
		{
			enemy[i] = (GameObject)Resources.Load(zombie_array[i]);
		}
		can_play_audio = true;
		for (int i = 0; i < enemy.Length; i++)
		{
			enemy_navmesh[i] = (UnityEngine.NavMeshAgent)enemy[i].GetComponent("NavMeshAgent");
			enemy_navmesh[i].baseOffset = navmesh_baseoffset;
		}
		Debug.Log("Zombie_Spawn function START - complete");
	}

	/// <summary>
	/// Z moves the window up by two prefabs, for example from indices 0–3 to 2–5. Keys q, w and e
	/// set speed types 0, 1 and 2 and need Awake to have found _SuperSpawner.
	/// </summary>
	public void Update()
	{
		if (Input.GetKeyDown("z") && zombie_range + 6 <= enemy.Length) //the next four prefabs are still in the list
		{
			zombie_range += 2;
		}
		if (Input.GetKeyDown("q"))
		{
			zombiecount.speed_type = 0;
		}
		if (Input.GetKeyDown("w"))
		{
			zombiecount.speed_type = 1;
		}
		if (Input.GetKeyDown("e"))
		{
			zombiecount.speed_type = 2;
		}
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		if (time_wait_count <= 0)
		{
			System.GC.Collect();
			time_wait_count = time_wait;
			SpawnZombie();
		}
	}

	public void SpawnZombie()
	{
		Debug.Log("Zombie_Spawn function UPDATE - init loop");
		if (Stuff.mission_type != "DEFEND" && !Stuff.radio_busy && can_play_audio && Stuff.approach_type == "none")
		{
			if (Stuff.aircraft_onscreen == 0 || Stuff.vehicles_onscreen == 0)
			{
				Stuff.enemy_approaching = true;
				Stuff.approach_type = "soldier";
				can_play_audio = false;
			}
		}
		// Random.Range with ints excludes the upper bound, so this picks indices zombie_range to
		// zombie_range + 3.
		enemy_select = UnityEngine.Random.Range(zombie_range, zombie_range + 4);
		Debug.Log("spawn_point_select init");
		spawn_point_select = UnityEngine.Random.Range(0, 6);
		Debug.Log("Instantiate Zombie");
		// Characters 7 and 8 of the name give the prefab number; either branch instantiates the
		// chosen prefab as it is, with no color flags.
		if (enemy[enemy_select].name.Substring(7, 2) == "20" || enemy[enemy_select].name.Substring(7, 2) == "21" || enemy[enemy_select].name.Substring(7, 2) == "22")
		{
			enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point[spawn_point_select].transform.position, Quaternion.identity);
		}
		else
		{
			enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point[spawn_point_select].transform.position, Quaternion.identity);
		}
		// This spawner never checks Stuff.total_enemy_spawns, so the total keeps growing.
		last_enemy = enemy[enemy_select];
		Stuff.total_enemy_spawns++;
	}
}
