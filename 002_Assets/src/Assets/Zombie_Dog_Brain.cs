using UnityEngine;

// A zombie dog's state on its prefab root, as its attack and the hologram set and read it (its AI is not in this code).
[System.Serializable]
public class Zombie_Dog_Brain : MonoBehaviour
{
	public float hitpoints;
	public float attack_damage;
	public bool is_distracted;
	public float distracted_time;
	public Transform distracted_target;
}
