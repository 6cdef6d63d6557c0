using UnityEngine;

// A zombie's state on its prefab root, as the spawner, its attack and the equipment set and read it (its AI is not in this code).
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
}
