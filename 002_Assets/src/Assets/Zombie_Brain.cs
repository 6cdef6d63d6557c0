using UnityEngine;

// A zombie's state on its prefab root, as the spawner, its attack and the equipment set and read it (its AI is not in this code).
// A weapon's ApplyDamage message lowers its hitpoints; at 0 it dies once: the mission counts the kill and the spawner refills.
[System.Serializable]
public class Zombie_Brain : MonoBehaviour
{
	public float hitpoints;
	public float attack_damage;
	public bool is_dead;
	public bool is_prespawn;
	public bool is_burnt;
	public bool is_red;
	public bool is_angry;
	public bool is_boss;
	public bool is_puker;
	public bool player_is_dead;
	public Transform head_bone;
	public float pointer_rotation_y;
	public bool is_distracted;
	public float distracted_time;
	public Transform distracted_target;
	public Zombie_Count zombie_count;
	public PlayerHealth playerhealth;

	public virtual void Awake()
	{
		zombie_count = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
	}

	public virtual void Update()
	{
		player_is_dead = playerhealth.dead;
	}

	public virtual void ApplyDamage(object[] Arr) //{ damage, ... } from the weapons and the air strike
	{
		if (is_dead)
			return;
		hitpoints -= System.Convert.ToSingle(Arr[0]);
		if (hitpoints > 0)
			BroadcastMessage("PlayVoice", "hurt", SendMessageOptions.DontRequireReceiver);
		else
			Die();
	}

	public virtual void Die()
	{
		is_dead = true;
		BroadcastMessage("PlayVoice", "die", SendMessageOptions.DontRequireReceiver);
		zombie_count.count--;
		zombie_count.level_kills++;
		Destroy(gameObject, 5); //die_bury buries the body meanwhile
	}
}
