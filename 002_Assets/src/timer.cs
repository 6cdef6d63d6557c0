/*
 * Counts down mission time for SURVIVE and RESCUE missions once the shared spawner is ready.
 * Remaining time is Stuff.time minus the seconds since startTime. When the player dies, the
 * remaining seconds are saved to Stuff.time. When the player is alive and unpaused again,
 * startTime restarts, so the count resumes from that saved value. Reaching zero with the player
 * alive and the mission open sets level_init.times_up.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
	// Store the time in which the game started or last restarted
	public float startTime;
	public int time_lasted;
	public string textTime;
	public int time_remaining;
	public level_INIT level_init;
	public bool time_reset;
	public spawner_global spawnerglobal;
	public PlayerHealth playerhealth;
	public bool memory_saved;

	public timer()
	{
		time_remaining = 120;
	}

	public virtual void Awake()
	{
		level_init = GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
		spawnerglobal = GameObject.Find("_SuperSpawner").GetComponent(typeof(spawner_global)) as spawner_global;
		playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		startTime = global::UnityEngine.Time.time;
		memory_saved = false;
	}

	public virtual void Start()
	{
		if (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE")
			time_remaining = Stuff.time;
		else time_remaining = 120;
	}

	public virtual void Update()
	{
		if (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE")
			if (spawnerglobal.ready)
			{
				if (!(playerhealth.health > 0) && !memory_saved)
				{
					Stuff.time = time_remaining;
					memory_saved = true;
				}
				else if (!(playerhealth.health <= 0) && !Stuff.paused && memory_saved)
				{
					time_reset = false;
					memory_saved = false;
				}
				// time_reset starts false, so the first ready frame starts the clock. For example,
				// with Stuff.time at 120, remaining time is 90 after 30 s. Dying saves 90, and
				// reviving counts down from 90.
				if (!time_reset)
				{
					startTime = global::UnityEngine.Time.time;
					time_reset = true;
				}
				if (!(playerhealth.health <= 0) && !Stuff.paused)
				{
					time_lasted = (int)(global::UnityEngine.Time.time - startTime);
					time_remaining = Stuff.time - (time_lasted);
				}
				if (time_remaining <= 0 && !level_init.times_up && !Stuff.mission_complete && !(playerhealth.health <= 0))
				{
					time_remaining = 0;
					level_init.times_up = true;
				}
			}
	}

	public virtual void Main()
	{
	}
}
