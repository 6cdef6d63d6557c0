using UnityEngine;

// A tutorial zombie's state on its prefab root, as its attack reads it (its AI is not in this code).
[System.Serializable]
public class Zombie_Brain_Tutorial : MonoBehaviour
{
	public float hitpoints;
	public float attack_damage;
}
