using UnityEngine;

// The player's health, armor and helmet on Player, as the HUD bars, medkits, enemies, timer and radio read and write them.
[System.Serializable]
public class PlayerHealth : MonoBehaviour
{
	public float health;
	public float maxHealth;
	public float armor_hitpoints;
	public float armor_max;
	public float helmet_hitpoints;
	public float helmet_max;
	public bool dead;

	public PlayerHealth()
	{
		health = 100;
		maxHealth = 100;
	}
}
