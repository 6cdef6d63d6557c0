using UnityEngine;

// The player's health, armor and helmet on Player, as the HUD bars, medkits, enemies, timer and radio read and write them.
// Damage (from the enemies' ApplyDamagetoPlayer message, or their shots' ApplyDamage) wears the armor, then the helmet, then health. At 0, after every
// script's Update of the frame (so the tutorial's floor of 20 comes first), the player is dead and the revive panel comes in (its yes and no buttons move it away again).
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
	public GameObject panel_revive;

	public PlayerHealth()
	{
		health = 100;
		maxHealth = 100;
	}

	public virtual void ApplyDamagetoPlayer(object[] Arr) //{ damage, bool } from the enemies and the fall trigger
	{
		if (dead)
			return;
		float damage = System.Convert.ToSingle(Arr[0]);
		float absorbed = Mathf.Min(Mathf.Max(armor_hitpoints, 0), damage);
		armor_hitpoints -= absorbed;
		damage -= absorbed;
		absorbed = Mathf.Min(Mathf.Max(helmet_hitpoints, 0), damage);
		helmet_hitpoints -= absorbed;
		health -= damage - absorbed;
	}

	public virtual void LateUpdate()
	{
		if (health <= 0 && !dead)
		{
			dead = true;
			BroadcastMessage("Freeze", SendMessageOptions.DontRequireReceiver);
			DeathEffects death_effects = GetComponentInChildren(typeof(DeathEffects)) as DeathEffects;
			if (death_effects)
				death_effects.dead = true;
			Vector3 position = panel_revive.transform.localPosition;
			position.y = 0;
			panel_revive.transform.localPosition = position;
			Stuff.revive_menu = true;
			Stuff.reviveMenu_activate = true;
		}
	}

	public virtual void ApplyDamage(object[] Arr) { ApplyDamagetoPlayer(Arr); } //{ damage, bool } from the enemies' bullets, grenades and shells

	public virtual void Revive()
	{
		health = maxHealth;
		dead = false;
	}
}
