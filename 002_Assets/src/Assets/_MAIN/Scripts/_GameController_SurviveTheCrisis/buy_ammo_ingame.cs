/*
 * Buys ammo for the weapon the player is holding when clicked. FindWeaponID maps the held weapon's
 * object name to weapon_ID 1 to 22, or 0 for any other name, and finds that weapon's GunScript. It
 * starts ProcessAmmo only for a known weapon, outside pause and without unlimited ammo.
 * ProcessAmmo deducts itemDB.ammo_cost and adds the upgraded clip amount to the gun. It then shows
 * the cost label and money icon, and briefly presses the reload input when the gun is empty.
 */
using UnityEngine;

public class buy_ammo_ingame : MonoBehaviour
{
	public PlayerWeapons playerweapons;

	public int memory;

	public int weapon_ID;

	public GunScript gun_script1;

	public UILabel ammo_label;

	public GameObject money_icon;

	public float upgrade_percentage_1;

	public UILabel ammo_count;

	public InputItem reload_button;

	public buy_ammo_ingame()
	{
	}

	public virtual void Start()
	{
		this.playerweapons = (PlayerWeapons)GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		this.ammo_label = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_buyammo").GetComponent(typeof(UILabel));
		this.ammo_count = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel));
		this.money_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/sprite_money");
		// Hidden until a purchase shows it.
		this.money_icon.SetActiveRecursively(false);
		this.reload_button = (InputItem)GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
	}

	public virtual void OnClick()
	{
		this.FindWeaponID();
	}

	public virtual void Update()
	{
	}

	public virtual void FindWeaponID()
	{
		// Stuff.paused stays true for 0.2 s after unpausing, so clicks in that window buy nothing.
		if (!Stuff.paused && !Stuff.unlimited_ammo_used)
		{
			string fullPath = this.playerweapons.weapons[this.playerweapons.selectedWeapon].name;
			if (fullPath == "SG_A_67465")
			{
				this.weapon_ID = 1;
			}
			else if (fullPath == "SG_B_45387")
			{
				this.weapon_ID = 2;
			}
			else if (fullPath == "SG_C_297436")
			{
				this.weapon_ID = 3;
			}
			else if (fullPath == "SG_D_21256")
			{
				this.weapon_ID = 4;
			}
			else if (fullPath == "SG_E_87923")
			{
				this.weapon_ID = 5;
			}
			else if (fullPath == "SG_F_34809")
			{
				this.weapon_ID = 6;
			}
			else if (fullPath == "SG_G_63458")
			{
				this.weapon_ID = 7;
			}
			else if (fullPath == "LG_A_453896")
			{
				this.weapon_ID = 8;
			}
			else if (fullPath == "LG_B_89342")
			{
				this.weapon_ID = 9;
			}
			else if (fullPath == "LG_C_09823")
			{
				this.weapon_ID = 10;
			}
			else if (fullPath == "LG_D_231879")
			{
				this.weapon_ID = 11;
			}
			else if (fullPath == "LG_E_79823")
			{
				this.weapon_ID = 12;
			}
			else if (fullPath == "LG_F_78563")
			{
				this.weapon_ID = 13;
			}
			else if (fullPath == "LG_G_27879")
			{
				this.weapon_ID = 14;
			}
			else if (fullPath == "LG_H_15645")
			{
				this.weapon_ID = 15;
			}
			else if (fullPath == "HG_A_09723")
			{
				this.weapon_ID = 16;
			}
			else if (fullPath == "HG_B_32658")
			{
				this.weapon_ID = 17;
			}
			else if (fullPath == "HG_C_64532")
			{
				this.weapon_ID = 18;
			}
			else if (fullPath == "HG_D_12368")
			{
				this.weapon_ID = 19;
			}
			else if (fullPath == "HG_E_89435")
			{
				this.weapon_ID = 20;
			}
			else if (fullPath == "HG_F_68523")
			{
				this.weapon_ID = 21;
			}
			else if (fullPath == "HG_G_172932453")
			{
				this.weapon_ID = 22;
			}
			else
			{
				this.weapon_ID = 0;
			}
			// The lookup runs even when weapon_ID is 0, so the held weapon must exist under
			// GunMotion with the same name.
			this.gun_script1 = (GunScript)GameObject.Find("Player/Weapon Camera/GunMotion/" + this.playerweapons.weapons[this.playerweapons.selectedWeapon].name).GetComponent(typeof(GunScript));
			if (this.weapon_ID > 0)
			{
				base.StartCoroutine(this.ProcessAmmo());
			}
		}
	}

	public virtual System.Collections.IEnumerator ProcessAmmo()
	{
		// Buys only when the cost is positive and at most mg_bin_array[4] / 9 − 1283. For example,
		// 12447 gives 12447 / 9 − 1283 = 100, so a cost of 100 passes and 101 does not.
		if (itemDB.ammo_cost[this.weapon_ID] <= Stuff.mg_bin_array[4] / 9 - 1283 && itemDB.ammo_cost[this.weapon_ID] > 0)
		{
			// memory keeps the old slot 4 because slot 4 is rewritten before slot 5 is derived
			// from it. Each slot is rebuilt from the other minus the cost.
			this.memory = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID];
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID] + 1283) * 9;
			Stuff.mg_bin_array[5] = (this.memory / 9 - 1283 - itemDB.ammo_cost[this.weapon_ID]) * 7 + 15987;
			string upgrade_code = Stuff.items_list[this.weapon_ID];
			// The multiplier comes from the weapon's items_list code: s0 gives 1.0 up to s4 at
			// 1.4, and 5mi gives 1.5. Any other code keeps the previous value, which is 0 before
			// any match.
			if (upgrade_code == "s0")
			{
				this.upgrade_percentage_1 = 1f;
			}
			else if (upgrade_code == "s1")
			{
				this.upgrade_percentage_1 = 1.1f;
			}
			else if (upgrade_code == "s2")
			{
				this.upgrade_percentage_1 = 1.2f;
			}
			else if (upgrade_code == "s3")
			{
				this.upgrade_percentage_1 = 1.3f;
			}
			else if (upgrade_code == "s4")
			{
				this.upgrade_percentage_1 = 1.4f;
			}
			else if (upgrade_code == "5mi")
			{
				this.upgrade_percentage_1 = 1.5f;
			}
			// When no_reload matches, rounds go straight into ammoLeft; otherwise they go into
			// clips. Clipsize 30 at s2 adds (int)(30 × 1.2) = 36.
			if (Stuff.no_reload == "52659012347")
			{
				this.gun_script1.ammoLeft = (int)(this.gun_script1.ammoLeft + itemDB.clipsize[this.weapon_ID] * this.upgrade_percentage_1);
			}
			else
			{
				this.gun_script1.clips = (int)(this.gun_script1.clips + itemDB.clipsize[this.weapon_ID] * this.upgrade_percentage_1);
			}
			this.money_icon.SetActiveRecursively(true);
			this.ammo_label.text = "-" + itemDB.ammo_cost[this.weapon_ID];
			this.audio.Play();
			// An empty gun has the reload input marked down and got for 0.5 scaled seconds, then
			// released.
			if (this.gun_script1.ammoLeft == 0)
			{
				this.reload_button.down = true;
				this.reload_button.got = true;
			}
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.reload_button.down = false;
			this.reload_button.got = false;
			// With auto_buyammo the label and icon stay up another 0.5 s.
			if (Stuff.auto_buyammo)
			{
				yield return new UnityEngine.WaitForSeconds(0.5f);
			}
			this.ammo_label.text = string.Empty;
			this.money_icon.SetActiveRecursively(false);
		}
		yield break;
	}
}
