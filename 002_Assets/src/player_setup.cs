using UnityEngine;

// The player's loadout on INIT, taken when a mission starts: the equipped guns (Stuff.weapons_equipped, item codes) go into the player's weapons with the
// ammo kept for them (Stuff.weapon_ammo, by weapon ID), and the ammo they have left is kept again when leaving the mission.
[System.Serializable]
public class player_setup : MonoBehaviour
{
	public PlayerWeapons playerweapons;
	public string[] gun_names; //the guns under Player/Weapon Camera/GunMotion by weapon ID, as buy_ammo_ingame names them

	public player_setup()
	{
		gun_names = new string[] { "", "SG_A_67465", "SG_B_45387", "SG_C_297436", "SG_D_21256", "SG_E_87923", "SG_F_34809", "SG_G_63458",
			"LG_A_453896", "LG_B_89342", "LG_C_09823", "LG_D_231879", "LG_E_79823", "LG_F_78563", "LG_G_27879", "LG_H_15645",
			"HG_A_09723", "HG_B_32658", "HG_C_64532", "HG_D_12368", "HG_E_89435", "HG_F_68523", "HG_G_172932453" };
	}

	public virtual void Awake()
	{
		playerweapons = GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons)) as PlayerWeapons;
	}

	public virtual void Start() //a mission starts: the player takes the loadout, the armor's and helmet's points and the speed they give
	{
		WeaponLoadout();
		PlayerHealth health = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		health.armor_hitpoints = health.armor_max = Boost(itemDB.healthboost, Stuff.armor_equipped);
		health.helmet_hitpoints = health.helmet_max = Boost(itemDB.healthboost, Stuff.helmet_equipped);
		Stuff.adjusted_player_speed = 10 * (1 + (Boost(itemDB.speedboost, Stuff.armor_equipped) + Boost(itemDB.speedboost, Stuff.helmet_equipped) + Boost(itemDB.speedboost, Stuff.shoes_equipped)) / 100);
	}

	static float Boost(float[] boosts, string item) //the store's "+N" of an equipped item: its stat id is its index in itemDB.hgc less 35; none when nothing is equipped
	{
		int stat_ID = System.Array.IndexOf(itemDB.hgc, item) - 35;
		return stat_ID >= 0 && stat_ID < boosts.Length ? boosts[stat_ID] : 0;
	}

	public virtual void WeaponLoadout()
	{
		for (int i = 0; i < 2; i++)
		{
			int weapon_ID = System.Array.IndexOf(itemDB.hgc, Stuff.weapons_equipped[i]);
			if (weapon_ID < 1 || weapon_ID >= gun_names.Length)
				continue; //empty slot
			Transform gun = playerweapons.transform.Find("GunMotion/" + gun_names[weapon_ID]);
			playerweapons.weapons[i] = gun.gameObject;
			((GunScript)gun.GetComponent(typeof(GunScript))).clips = Stuff.weapon_ammo[weapon_ID];
		}
	}

	public virtual void SaveLoadout()
	{
		for (int i = 0; i < playerweapons.weapons.Length; i++)
		{
			int weapon_ID = playerweapons.weapons[i] ? System.Array.IndexOf(gun_names, playerweapons.weapons[i].name) : -1;
			if (weapon_ID > 0)
				Stuff.weapon_ammo[weapon_ID] = ((GunScript)playerweapons.weapons[i].GetComponent(typeof(GunScript))).clips;
		}
	}
}
