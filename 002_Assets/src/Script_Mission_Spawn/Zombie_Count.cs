/*
 * Has no logic beyond copying the autofire setting in Awake; other scripts write its fields
 * directly. Each zombie death lowers count and raises level_kills. level_INIT ends kill-based
 * missions once level_kills reaches Stuff.total_enemies, and tutorial zombies read level_kills to
 * pick which Tutorial_..._dead flag to set.
 */
using UnityEngine;

// The mission's counters and shared state on _SuperSpawner: the spawners, zombies, radio and HUD read and write them.
[System.Serializable]
public class Zombie_Count : MonoBehaviour
{
	public int count;
	public int total_spawns;
	public int speed_type;
	public int level_kills;
	public int level_headshots;
	public int level_xp;
	public int level_money_earned;
	public GameObject[] random_position;
	public bool[] random_position_switch;
	public int random_position_totalsize;
	public bool prespawn_ready;
	public string selected_defend_target;
	/// <summary>
	/// level_INIT.Start fills this from the defend target it picks, along with
	/// selected_defend_target and defendtarget_hit_sound.
	/// </summary>
	public GameObject defend_damage_prefab;
	public AudioClip defendtarget_hit_sound;
	public Transform rescue_soldier_1;
	public bool first_zombie_alert;
	public bool zombie_surround;
	public bool runningattack_onplayer;
	public bool gather_pickup_received_RADIO;
	public int gather_pickups_left;
	public bool autofire_on;
	public bool slowmo_grenade_on;
	public int times_grenadebutton_clicked;
	public bool Tutorial_trigger_1stzombie;
	public bool Tutorial_trigger_3rdzombies;
	public bool Tutorial_trigger_4thzombie;
	public bool Tutorial_1stzombie_dead;
	public bool Tutorial_3rdZombieA_dead;
	public bool Tutorial_3rdZombieB_dead;
	public bool Tutorial_4thzombie_dead;

	public Zombie_Count()
	{
		// Both arrays start with 40 empty entries.
		random_position = new GameObject[40];
		random_position_switch = new bool[40];
	}

	public virtual void Awake()
	{
		autofire_on = Stuff.autofire_on; //the war map's toggle or the save
	}
}
