using UnityEngine;

// The mission's start and end on INIT: picks the gather kind and the defend target, puts the player at a start position,
// readies the spawner, ends a SURVIVE/RESCUE mission when the time is up, and tells the radio once the mission is complete.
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

	public level_INIT()
	{
		player_start_positions = new Transform[0];
	}

	public virtual void Awake()
	{
		spawnerglobal = GameObject.Find("_SuperSpawner").GetComponent(typeof(spawner_global)) as spawner_global;
		zombie_count = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		player = GameObject.Find("Player");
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
			zombie_count.selected_defend_target = (defend_target_select == 1 ? pos_info.defend_target_B : pos_info.defend_target).name;
		}
		RandomPlayerStartPosition();
		spawnerglobal.ready = true;
	}

	public virtual void Update()
	{
		if (times_up && (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE"))
			Stuff.mission_complete = true;
		if (Stuff.mission_complete && !radio_mission_complete)
			radio_mission_complete = true;
	}

	public virtual void RandomPlayerStartPosition()
	{
		if (player_start_positions.Length > 0)
			player.transform.position = player_start_positions[Random.Range(0, player_start_positions.Length)].position;
	}
}
