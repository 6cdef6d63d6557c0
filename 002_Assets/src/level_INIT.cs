using UnityEngine;

// The mission's start and end on INIT: clears the last mission's end, picks the gather kind and the defend target, puts the
// player at a start position, readies the spawner, sends the air strike's missile runs, ends a SURVIVE/RESCUE mission when the
// time is up and an ATTACK/DEFEND/SNIPER mission at its number of kills, and tells the radio once the mission is complete.
[System.Serializable]
public class level_INIT : MonoBehaviour
{
	public spawner_global spawnerglobal;
	public Zombie_Count zombie_count;
	public GameObject player;
	public Transform[] player_start_positions;
	public int defend_target_select;
	public bool radio_mission_complete;
	public bool times_up;
	public bool airstrike;
	public int missle_run_count;
	public float missle_run_time;

	public level_INIT()
	{
		player_start_positions = new Transform[0];
	}

	public virtual void Awake()
	{
		spawnerglobal = GameObject.Find("_SuperSpawner").GetComponent(typeof(spawner_global)) as spawner_global;
		zombie_count = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		player = GameObject.Find("Player");
		Stuff.mission_complete = false;
		Stuff.mission_failed = false;
		Stuff.total_enemy_spawns = 0;
		if (Stuff.mission_type == "GATHER")
			Stuff.gather_type = Random.Range(0, 2) == 0 ? "GAS" : "FOOD"; //the kinds GatherDump_script takes; read by the gather scripts' Start
	}

	public virtual void Start()
	{
		if (Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER")
		{
			sniper_pos_info pos_info = FindObjectOfType(typeof(sniper_pos_info)) as sniper_pos_info;
			if (pos_info.defend_target_B)
				defend_target_select = Random.Range(0, 2);
			GameObject target = defend_target_select == 1 ? pos_info.defend_target_B : pos_info.defend_target;
			zombie_count.selected_defend_target = target.name;
			defend_target_health target_health = target.GetComponent(typeof(defend_target_health)) as defend_target_health;
			zombie_count.defend_damage_prefab = target_health.damage_prefab;
			zombie_count.defendtarget_hit_sound = target_health.hit_sound;
		}
		RandomPlayerStartPosition();
		spawnerglobal.ready = true;
	}

	public virtual void Update()
	{
		if (times_up && (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE"))
			Stuff.mission_complete = true;
		if (zombie_count.level_kills >= Stuff.total_enemies && (Stuff.mission_type == "ATTACK" || Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER"))
			Stuff.mission_complete = true;
		if (airstrike && Time.time >= missle_run_time)
			MissleRun();
		if (Stuff.mission_complete && !radio_mission_complete)
			radio_mission_complete = true;
	}

	// One missile run kills one live zombie. The air strike sends a run every second, 5 runs at the most: our judgement,
	// as no script names them.
	public virtual void MissleRun()
	{
		missle_run_time = Time.time + 1;
		foreach (Zombie_Brain brain in FindObjectsOfType(typeof(Zombie_Brain)))
			if (!brain.is_dead)
			{
				brain.SendMessage("ApplyDamage", new object[] { brain.hitpoints, false });
				missle_run_count++;
				airstrike = missle_run_count < 5;
				return;
			}
		airstrike = false;
	}

	public virtual void RandomPlayerStartPosition()
	{
		if (player_start_positions.Length > 0)
			player.transform.position = player_start_positions[Random.Range(0, player_start_positions.Length)].position;
	}
}
