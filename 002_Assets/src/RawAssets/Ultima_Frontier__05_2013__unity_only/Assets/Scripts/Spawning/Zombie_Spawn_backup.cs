/*
 * Spawns zombies over time from a set of spawn points, capping how many are alive at once. Start
 * loads six zombie prefabs and their colour types from Stuff and clamps the shared limits. Update
 * first runs a one-off prespawn at the random positions held by Zombie_Count. After that it calls
 * SpawnZombie every time_wait seconds, while spawner_global is ready and the mission is not
 * complete. SpawnZombie picks an open spawn point and a prefab, may place a single boss, and
 * updates the counters that Zombie_Count and Stuff share.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zombie_Spawn_backup : MonoBehaviour
{
	public GameObject boss;
	public GameObject boss_health_bar_prefab;
	public GameObject boss_headbone_offset;
	public GameObject boss_headbone_offset_spawned;
	/// <summary>
	/// enemy, enemy_color and enemy_navmesh are parallel arrays, so index i refers to the same
	/// zombie type in each of them.
	/// </summary>
	public GameObject[] enemy = new GameObject[6];
	public int[] enemy_color = new int[6];
	public GameObject alternate_zombie;
	public NavMeshAgent[] enemy_navmesh = new NavMeshAgent[6];
	public float navmesh_baseoffset = -0.02f;
	/// <summary>
	/// Only the first total_spawn_points entries are read, and spawn_point_switch[i] tells whether
	/// spawn_point[i] is open.
	/// </summary>
	public GameObject[] spawn_point = new GameObject [20];
	public spawn_point_switch[] spawn_point_switch = new spawn_point_switch[20];
	public int total_spawn_points;
	public GameObject last_enemy;
	public GameObject enemy_spawned;
	public Zombie_Brain enemy_brain;
	public Zombie_Count zombie_count;
	public int enemy_select;
	public int spawn_point_select;
	public float time_wait = 1.5f;
	public float time_wait_count;
	public spawner_global spawnerglobal;
	public bool empty;
	public float wave_wait_time = 6f;
	public bool boss_spawned;
	public bool can_play_audio = true;
	public int prespawn_point_select;
	public bool prespawn_done;
	/// <summary>
	/// This is scratch space, refilled on each spawn with the indices of open spawn points.
	/// </summary>
	public int[] open_spawn_point= new int[20];
	public int open_spawn_count;
	public int can_prespawn;
	

	public virtual void Awake ()
	{
		can_prespawn = 0;
		enemy_select = Random.Range (0, enemy.Length);
		time_wait_count = time_wait;
		spawnerglobal = GetComponent (typeof(spawner_global)) as spawner_global;
		zombie_count = GetComponent (typeof(Zombie_Count)) as Zombie_Count;
		Debug.Log ("Zombie_Spawn function Awake - complete");
	}

	public virtual void Start ()
	{
		alternate_zombie = (GameObject)Resources.Load ("zombie_06_male_casual");
		enemy [0] = (GameObject)Resources.Load (Stuff.zombie_1);
		enemy [1] = (GameObject)Resources.Load (Stuff.zombie_2);
		enemy [2] = (GameObject)Resources.Load (Stuff.zombie_3);
		enemy [3] = (GameObject)Resources.Load (Stuff.zombie_4);
		enemy [4] = (GameObject)Resources.Load (Stuff.zombie_5);
		enemy [5] = (GameObject)Resources.Load (Stuff.zombie_6);
		enemy_color [0] = Stuff.zombie_color_1;
		enemy_color [1] = Stuff.zombie_color_2;
		enemy_color [2] = Stuff.zombie_color_3;
		enemy_color [3] = Stuff.zombie_color_4;
		enemy_color [4] = Stuff.zombie_color_5;
		enemy_color [5] = Stuff.zombie_color_6;
		if (!boss && Stuff.boss_prefab)
			boss = Stuff.boss_prefab;
		boss_spawned = false;
		can_play_audio = true;
		for (var i = 0; i < enemy.Length; i++) {
			// The NavMeshAgent offset is changed on the loaded prefab itself, so every instance
			// made from it afterwards inherits the value. Each prefab name must load, or this line
			// throws.
			enemy_navmesh [i] = (NavMeshAgent)enemy[i].GetComponent ("NavMeshAgent");
			enemy_navmesh [i].baseOffset = navmesh_baseoffset;
		}
		// The on-screen cap is clamped to between 6 and 12 zombies.
		if (Stuff.zombies_onscreen < 6)
			Stuff.zombies_onscreen = 6;
		else if (Stuff.zombies_onscreen > 12)
			Stuff.zombies_onscreen = 12;

		if (Stuff.zombie_prespawn_amount > 5)
			Stuff.zombie_prespawn_amount = 5;

		Debug.Log ("Zombie_Spawn function START - complete");
	}

	public virtual void Prespawn ()
	{
		// Nothing happens until Zombie_Count reports ready. It then counts the random positions
		// that are currently open.
		if (zombie_count.prespawn_ready) {
			can_prespawn = 0; //this frame's open positions
			for (var i = 0; i < zombie_count.random_position_totalsize; i++) {
			
				if (zombie_count.random_position_switch [i])
					can_prespawn++;

				if (can_prespawn > 100)
					can_prespawn = 0;
			}
			// Prespawning needs at least five open positions and is skipped entirely on
			// level_highway_A.
			if (!prespawn_done && can_prespawn > 4 && Application.loadedLevelName != "level_highway_A") {
				for (var j = 0; j < Stuff.zombie_prespawn_amount; j++) {
					Debug.Log ("Pre Spawn Zombie " + j);
					// The loop keeps drawing positions until it hits an open one; the check of at
					// least five open positions above is what lets it finish.
					for (;;) {
						prespawn_point_select = Random.Range (0, zombie_count.random_position_totalsize);
						if (zombie_count.random_position_switch [prespawn_point_select]) {
							break;
						}
					}
					// Prespawns draw only from the first four zombie types.
					enemy_select = Random.Range (0, 4);
					var spawn_rotation = Quaternion.Euler (0, Random.Range (0, 360), 0);

					// Prefabs whose name has "20", "21" or "22" at characters 7 and 8 are replaced
					// by alternate_zombie. Their names must be at least nine characters long.
					if (enemy [enemy_select].name.Substring (7, 2) == "20" || enemy [enemy_select].name.Substring (7, 2) == "21"
					    || enemy [enemy_select].name.Substring (7, 2) == "22") {
						enemy_spawned = (GameObject)Instantiate (alternate_zombie, zombie_count.random_position [prespawn_point_select].transform.position + 
																new Vector3 (Random.Range (-0.5f, 0.5f), 0, Random.Range (-0.5f, 0.5f)), spawn_rotation);
					} else {
						enemy_spawned = (GameObject)Instantiate (enemy [enemy_select], zombie_count.random_position [prespawn_point_select].transform.position + 
																new Vector3 (Random.Range (-0.5f, 0.5f), 0, Random.Range (-0.5f, 0.5f)), spawn_rotation);

						enemy_brain = enemy_spawned.GetComponent (typeof(Zombie_Brain)) as Zombie_Brain;
						var color_select = enemy_color [enemy_select];

						// Colour 0 marks the zombie as prespawned, colour 1 marks it burnt and
						// prespawned, and colour 2 makes it red and angry without the prespawn
						// flag.
						if (color_select == 0) {
							enemy_brain.is_prespawn = true;
						} else if (color_select == 1) {
							enemy_brain.is_burnt = true;
							enemy_brain.is_prespawn = true;
						} else if (color_select == 2) {
							enemy_brain.is_red = true;
							enemy_brain.is_angry = true;
						}
					}
					zombie_count.count++;
				}

				// Setting this flag stops Update from calling Prespawn again.
				prespawn_done = true;
			}

		}
	}

	public virtual void Update ()
	{
		if (!prespawn_done)
			Prespawn();
		// The countdown is floored at zero and restarted at time_wait (1.5 s by default) after
		// each spawn attempt.
		time_wait_count = Mathf.Max (0f, time_wait_count - Time.deltaTime);
		if (time_wait_count <= 0 && spawnerglobal.ready && !Stuff.mission_complete) {
			// Forces a full garbage collection before every spawn attempt.
			System.GC.Collect ();
			time_wait_count = time_wait;
			SpawnZombie ();
		}

	}

	/// <summary>
	/// With the default wave_wait_time of 6 this re-enables the approach alert after 4 seconds. It
	/// is started on each spawn attempt made while the count equals the cap.
	/// </summary>
	public virtual IEnumerator RadioAlert ()
	{
		yield return new WaitForSeconds (wave_wait_time / 1.5f);
		can_play_audio = true;
	}

	public virtual void SpawnZombie ()
	{
		if (zombie_count.count < Stuff.zombies_onscreen && spawnerglobal.ready && !Stuff.mission_complete) 
		{
			Debug.Log ("Zombie_Spawn function UPDATE - init loop");
			// The approach alert fires only outside DEFEND missions, when the radio is free and no
			// other approach is active.
			if (Stuff.mission_type != "DEFEND" && !Stuff.radio_busy && can_play_audio && Stuff.approach_type == "none")
				if (Stuff.aircraft_onscreen == 0 || Stuff.vehicles_onscreen == 0) {
				Stuff.enemy_approaching = true;
				Stuff.approach_type = "soldier";
				can_play_audio = false;
			}
			enemy_select = Random.Range (0, enemy.Length);
			Debug.Log ("spawn_point_select init");
			open_spawn_count = 0;
			for (var i = 0; i < total_spawn_points; i++) {
				if (spawn_point_switch [i].can_spawn) {
					open_spawn_point [open_spawn_count] = i;
					open_spawn_count++;
				}
			}
			// More than two spawn points must be open, or no zombie is spawned this time.
			if (open_spawn_count > 2) {
				spawn_point_select = open_spawn_point [Random.Range (0, open_spawn_count)];
				
						Debug.Log ("Instantiate Zombie");




				// The single boss appears once the spawns so far exceed a quarter of
				// total_enemies. For example, with 40 enemies the 12th spawn is the boss.
				if (Stuff.mission_type == "BOSS" && Stuff.total_enemy_spawns > (Stuff.total_enemies / 4) && !boss_spawned) {
					boss_spawned = true;
					enemy_spawned = (GameObject)Instantiate (boss, spawn_point [spawn_point_select].transform.position, Quaternion.identity);
					Stuff.boss_prefab_spawned = enemy_spawned;
					enemy_brain = enemy_spawned.GetComponent (typeof(Zombie_Brain)) as Zombie_Brain;
					enemy_brain.is_boss = true;
					enemy_brain.hitpoints = Stuff.boss_health;
					enemy_brain.is_angry = Stuff.boss_angry;
					// A marker is attached 2.8 units above the boss's head bone and stored in
					// Stuff.boss_headbone.
					boss_headbone_offset_spawned = (GameObject)Instantiate (boss_headbone_offset, enemy_spawned.transform.position, Quaternion.identity);
					boss_headbone_offset_spawned.transform.parent = enemy_brain.head_bone;
					boss_headbone_offset_spawned.transform.position += Vector3.up * 2.8f;
					Stuff.boss_headbone = boss_headbone_offset_spawned;
					Instantiate (boss_health_bar_prefab, enemy_spawned.transform.position, Quaternion.identity);
				}
				else if (enemy [enemy_select].name.Substring (7, 2) == "20" || enemy [enemy_select].name.Substring (7, 2) == "21"
						 || enemy [enemy_select].name.Substring (7, 2) == "22") {
					// For the special name codes, the alternate prefab is used only in SNIPER
					// missions.
					if (Stuff.mission_type == "SNIPER")
						enemy_spawned = (GameObject)Instantiate (alternate_zombie, spawn_point [spawn_point_select].transform.position, Quaternion.identity);
					else
						enemy_spawned = (GameObject)Instantiate (enemy [enemy_select], spawn_point [spawn_point_select].transform.position, Quaternion.identity);
					
					
				} else {
					enemy_spawned = (GameObject)Instantiate (enemy [enemy_select], spawn_point [spawn_point_select].transform.position, Quaternion.identity);
					
					var color_select = enemy_color [enemy_select];

					// Colour 0 leaves the spawned zombie unchanged; regular spawns never get the
					// prespawn flag.
					if (color_select == 1) {
						enemy_brain = enemy_spawned.GetComponent (typeof(Zombie_Brain)) as Zombie_Brain;
						enemy_brain.is_burnt = true;
					} else if (color_select == 2) {
						enemy_brain = enemy_spawned.GetComponent (typeof(Zombie_Brain)) as Zombie_Brain;
						enemy_brain.is_red = true;
						enemy_brain.is_angry = true;
					}
				}
				last_enemy = enemy [enemy_select];
				// The boss also counts toward the alive count and the total spawns.
				zombie_count.count++;
				Stuff.total_enemy_spawns++;
				zombie_count.total_spawns = Stuff.total_enemy_spawns;
			}
			
	} else if (zombie_count.count == Stuff.zombies_onscreen)
			StartCoroutine (RadioAlert ());

	}
}
