/*
 * Tutorial version of the in-game ammo purchase: only the SG_A and SG_B weapon names map to IDs 1
 * and 2. ProcessAmmo uses the same check and slot rewrite as buy_ammo_ingame, but adds fixed
 * amounts.
 */
using UnityEngine;

public class buy_ammo_ingame_Tutorial : MonoBehaviour
{
	public PlayerWeapons playerweapons;

	public int memory;

	public int weapon_ID;

	public GunScript gun_script1;

	public UILabel ammo_label;

	public GameObject money_icon;

	public InputItem reload_button;

	public buy_ammo_ingame_Tutorial()
	{
	}

	public virtual void Start()
	{
		this.playerweapons = (PlayerWeapons)GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		this.ammo_label = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_buyammo").GetComponent(typeof(UILabel));
		this.money_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/sprite_money");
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
			else
			{
				this.weapon_ID = 0;
			}
			// gun_script1 is not assigned in this class, so it must be set on the component before
			// ProcessAmmo reads it.
			if (this.weapon_ID > 0)
			{
				base.StartCoroutine(this.ProcessAmmo());
			}
		}
	}

	public virtual System.Collections.IEnumerator ProcessAmmo()
	{
		// The check also passes for a non-positive cost when Stuff.selected_item is 3454370, a
		// value set outside this class.
		if (itemDB.ammo_cost[this.weapon_ID] <= Stuff.mg_bin_array[4] / 9 - 1283 && (itemDB.ammo_cost[this.weapon_ID] > 0 || Stuff.selected_item == "3454370"))
		{
			this.memory = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID];
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID] + 1283) * 9;
			Stuff.mg_bin_array[5] = (this.memory / 9 - 1283 - itemDB.ammo_cost[this.weapon_ID]) * 7 + 15987;
			// Without the no_reload match, exactly 10 clips are added and Tutorial_boughtammo is
			// set. The label always shows -5, whatever cost was deducted.
			if (Stuff.no_reload == "52659012347")
			{
				this.gun_script1.ammoLeft = this.gun_script1.ammoLeft + itemDB.clipsize[this.weapon_ID];
			}
			else
			{
				this.gun_script1.clips = this.gun_script1.clips + 10;
				Stuff.Tutorial_boughtammo = true;
			}
			this.money_icon.SetActiveRecursively(true);
			this.ammo_label.text = "-" + 5;
			this.audio.Play();
			if (this.gun_script1.ammoLeft == 0)
			{
				this.reload_button.down = true;
				this.reload_button.got = true;
			}
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.reload_button.down = false;
			this.reload_button.got = false;
			// Unlike the in-game version, the label and icon always stay up another 0.5 s.
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.ammo_label.text = string.Empty;
			this.money_icon.SetActiveRecursively(false);
		}
		yield break;
	}
}
