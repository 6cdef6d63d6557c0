/*
 * Drives the ammo readout and weapon icons in the NGUI weapon panel for one weapon object, and
 * applies that weapon's weight to the player's movement speed. Awake locates the label, the main
 * and secondary icon sprites by scene path, the GunScript on the same object and the two movement
 * components on the Player. SelectWeapon must be run as a coroutine. It marks this weapon as
 * displayed, picks its icon size, sprite and ID from the object's name, and tilts melee icons; 0.1
 * seconds later it scales the walking speeds by the weapon's weight. While the weapon is
 * displayed, Update writes the ammo text each frame, and DeselectWeapon moves the icon to the
 * secondary slot and stops that.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class weapon_ammo_NGUI : MonoBehaviour
{
	/// <summary>
	/// Text target for the ammo readout. Awake fills it only when the scene path exists; otherwise
	/// it keeps whatever the Inspector assigned.
	/// </summary>
	public UILabel label;
	public UISprite weaponiconSprite;
	/// <summary>
	/// The icon's GameObject, which SelectWeapon scales and rotates. Unlike the sprite, it is
	/// assigned even when Find returns null.
	/// </summary>
	public GameObject weaponicon;
	
	public GunScript gun_script;

	public string current_weapon;
	
	/// <summary>
	/// SelectWeapon sets this and DeselectWeapon clears it. Update touches the label only while it
	/// is true, so a deselected weapon leaves the last text in place for the next selected weapon
	/// to overwrite.
	/// </summary>
	public bool display;
	
	public GameObject secondary_weapon_icon;
	public UISprite secondary_weapon_sprite;
	/// <summary>
	/// Unscaled icon size for the secondary slot. DeselectWeapon multiplies it by 0.25, half the
	/// factor used for the main icon.
	/// </summary>
	public Vector2 secondary_weapon_vector;
	
	public Vector2 weaponicon_vector;
	
	/// <summary>
	/// Copy of the GameObject's name. Both switches key on it, and Update takes its first three
	/// characters, so the name must be at least three characters long or Substring throws.
	/// </summary>
	public string weapon_name;
	/// <summary>
	/// Index into itemDB.weight. The switch sets 1 to 22 and 27 to 33, and an unlisted name keeps
	/// the previous value.
	/// </summary>
	public int weapon_ID;
	
	public DemoFppCharaJS charactercontrol_mobile;
	public CharacterMotor charactercontrol_desktop;
	
	/// <summary>
	/// Fraction of speed removed while this weapon is selected: 0.2 leaves 1 - 0.2 = 0.8 of
	/// Stuff.adjusted_player_speed.
	/// </summary>
	public float weight_percent;

	/// <summary>
	/// Each GameObject.Find for the label and the sprites is checked before GetComponent, but the
	/// Player lookups are not, so a scene without an object named Player throws here.
	/// </summary>
	public virtual void  Awake ()
	{
		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo"))
		{
			label = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel)) as UILabel;
		}
		
		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon"))
		{
			weaponiconSprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon").GetComponent(typeof(UISprite)) as UISprite;
		}
		weaponicon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon");
		
		// GunScript must sit on this same GameObject, because Update reads its ammoLeft and clips
		// every frame.
		gun_script = this.GetComponent(typeof(GunScript)) as GunScript;
		
		secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd"))
		{
			secondary_weapon_sprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent(typeof(UISprite)) as UISprite;
		}
		
		weapon_name = name;
		
		charactercontrol_mobile = GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS;
		charactercontrol_desktop = GameObject.Find("Player").GetComponent(typeof(CharacterMotor)) as CharacterMotor;
	}

	public virtual void  Update ()
	{
		// The nested ifs share one else chain: the inner else pairs with the marker check and the
		// outer else with the level and melee check. While displayed, the label is blank when the
		// level is done, the mission is exited, or the name starts with MEL. It is also blank when
		// items_list[74] and items_check[74] both hold the fixed strings. Otherwise it shows ammo,
		// for example 12/3 for ammoLeft 12 and clips 3.
		if(display)
		if(!Stuff.level_done_playing && !Stuff.exit_mission && weapon_name.Substring(0,3) != "MEL")
		if(Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351")
		{
			label.text = "";
		}
		else
		{
			label.text = gun_script.ammoLeft + "/" + gun_script.clips;
		}
		else
		{
			label.text = string.Empty;
		}
	}
	
	/// <summary>
	/// This is an iterator, so it does nothing unless started with StartCoroutine. The code up to
	/// the yield runs on the first step, and the speed changes follow 0.1 seconds later.
	/// </summary>
	public virtual IEnumerator  SelectWeapon ()
	{
		display = true;
		
		// Maps each known name to an icon size, sprite and ID. There is no default, so an unknown
		// name keeps the previous size, sprite and ID.
		switch (weapon_name)
		{
		case "SG_A_67465":
			weaponicon_vector = new Vector2(197, 130);
			weaponiconSprite.spriteName = "SG_A_handgun";
			weapon_ID = 1;
			break;
		
		case "SG_B_45387":
			weaponicon_vector = new Vector2(286, 140);
			weaponiconSprite.spriteName = "SG_B_atk9";
			weapon_ID = 2;
			break;
		
		case "SG_C_297436":
			weaponicon_vector = new Vector2(340, 94);
			weaponiconSprite.spriteName = "SG_C_shortshot";
			weapon_ID = 3;
			break;
		
		case "SG_D_21256":
			weaponicon_vector = new Vector2(307, 136);
			weaponiconSprite.spriteName = "SG_D_x30sabre";
			weapon_ID = 4;
			break;
		
		case "SG_E_87923":
			weaponicon_vector = new Vector2(323, 140);
			weaponiconSprite.spriteName = "SG_E_mg809";
			weapon_ID = 5;
			break;
		
		case "SG_F_34809":
			weaponicon_vector = new Vector2(380, 140);
			weaponiconSprite.spriteName = "SG_F_omega";
			weapon_ID = 6;
			break;
		
		case "SG_G_63458":
			weaponicon_vector = new Vector2(400, 134);
			weaponiconSprite.spriteName = "SG_G_subrailgun";
			weapon_ID = 7;
			break;
		
		case "LG_A_453896":
			weaponicon_vector = new Vector2(500, 110);
			weaponiconSprite.spriteName = "LG_A_rifle";
			weapon_ID = 8;
			break;
		
		case "LG_B_89342":
			weaponicon_vector = new Vector2(470, 90);
			weaponiconSprite.spriteName = "LG_B_shotgun";
			weapon_ID = 9;
			break;
		
		case "LG_C_09823":
			weaponicon_vector = new Vector2(450, 133);
			weaponiconSprite.spriteName = "LG_C_sniper";
			weapon_ID = 10;
			break;
		
		case "LG_D_231879":
			weaponicon_vector = new Vector2(400, 172);
			weaponiconSprite.spriteName = "LG_D_burst";
			weapon_ID = 11;
			break;
		
		case "LG_E_79823":
			weaponicon_vector = new Vector2(430, 153);
			weaponiconSprite.spriteName = "LG_E_mk57";
			weapon_ID = 12;
			break;
		
		case "LG_F_78563":
			weaponicon_vector = new Vector2(500, 111);
			weaponiconSprite.spriteName = "LG_F_sniper50";
			weapon_ID = 13;
			break;
		
		case "LG_G_27879":
			weaponicon_vector = new Vector2(480, 123);
			weaponiconSprite.spriteName = "LG_G_energy";
			weapon_ID = 14;
			break;
		
		case "LG_H_15645":
			weaponicon_vector = new Vector2(470, 191);
			weaponiconSprite.spriteName = "LG_H_phoenix";
			weapon_ID = 15;
			break;
		
		case "HG_A_09723":
			weaponicon_vector = new Vector2(480, 141);
			weaponiconSprite.spriteName = "HG_A_autoshotgun";
			weapon_ID = 16;
			break;
		
		case "HG_B_32658":
			weaponicon_vector = new Vector2(500, 144);
			weaponiconSprite.spriteName = "HG_B_m10";
			weapon_ID = 17;
			break;
		
		case "HG_C_64532":
			weaponicon_vector = new Vector2(500, 195);
			weaponiconSprite.spriteName = "HG_C_chain";
			weapon_ID = 18;
			break;
		
		case "HG_D_12368":
			weaponicon_vector = new Vector2(525, 152);
			weaponiconSprite.spriteName = "HG_D_railsniper";
			weapon_ID = 19;
			break;
		
		case "HG_E_89435":
			weaponicon_vector = new Vector2(500, 246);
			weaponiconSprite.spriteName = "HG_E_chain";
			weapon_ID = 20;
			break;
		
		case "HG_F_68523":
			weaponicon_vector = new Vector2(520, 196);
			weaponiconSprite.spriteName = "HG_F_grenade";
			weapon_ID = 21;
			break;
		
		case "HG_G_172932453":
			weaponicon_vector = new Vector2(480, 235);
			weaponiconSprite.spriteName = "HG_G_rocket";
			weapon_ID = 22;
			break;
			
		case "MEL_A_98327":
			weaponicon_vector = new Vector2(59, 320);
			weaponiconSprite.spriteName = "mel1";
			weapon_ID = 27;
			break;
		
		case "MEL_B_4739863":
			weaponicon_vector = new Vector2(60, 255);
			weaponiconSprite.spriteName = "mel2";
			weapon_ID = 28;
			break;
		
		case "MEL_C_809437":
			weaponicon_vector = new Vector2(38, 350);
			weaponiconSprite.spriteName = "mel3";
			weapon_ID = 29;
			break;
		
		case "MEL_D_789322":
			weaponicon_vector = new Vector2(125, 333);
			weaponiconSprite.spriteName = "mel4";
			weapon_ID = 30;
			break;
		
		case "MEL_E_321235":
			weaponicon_vector = new Vector2(50, 440);
			weaponiconSprite.spriteName = "mel5";
			weapon_ID = 31;
			break;
		
		case "MEL_F_8907323":
			weaponicon_vector = new Vector2(53, 520);
			weaponiconSprite.spriteName = "mel6";
			weapon_ID = 32;
			break;
		
		case "MEL_G_978346543":
			weaponicon_vector = new Vector2(98, 530);
			weaponiconSprite.spriteName = "mel7";
			weapon_ID = 33;
			break;
		}
		
		// A Vector2 converts to a Vector3 with z set to 0, so SG_A_67465's (197, 130) gives a
		// local scale of (98.5, 65, 0).
		weaponicon.transform.localScale = weaponicon_vector * 0.5f;
		// The angles are copied, edited and written back because localEulerAngles returns a struct
		// copy. Only z changes, so any existing x and y rotation stays. Sprites whose names start
		// with mel turn 77 degrees, and all others are set to 0.
		Vector3 iconAngles = weaponicon.transform.localEulerAngles;
		if(weaponiconSprite.spriteName.Substring(0,3) == "mel")
		{
			iconAngles.z = 77f;
		}
		else
		{
			iconAngles.z = 0f;
		}
		weaponicon.transform.localEulerAngles = iconAngles;
		
		// Uses whatever weapon_ID the switch left, so an unknown name looks up the previous
		// weapon's weight.
		weight_percent = itemDB.weight[weapon_ID] / 100;
		
		yield return new WaitForSeconds(0.1f);
		
		// Both movement components get the same scaled speed. With adjusted_player_speed 10 and
		// weight_percent 0.25, every limit becomes 7.5. The base speed is read fresh on each call,
		// so weights do not compound across selections.
		charactercontrol_mobile.walkSpeed = Stuff.adjusted_player_speed * (1-weight_percent);
		charactercontrol_mobile.strafeSpeed = Stuff.adjusted_player_speed * (1-weight_percent);
		
		charactercontrol_desktop.movement.maxForwardSpeed = Stuff.adjusted_player_speed * (1-weight_percent);
		charactercontrol_desktop.movement.maxSidewaysSpeed = Stuff.adjusted_player_speed * (1-weight_percent);
		charactercontrol_desktop.movement.maxBackwardsSpeed = Stuff.adjusted_player_speed * (1-weight_percent);
	}
	
	/// <summary>
	/// Runs synchronously, unlike SelectWeapon. It mirrors the same name table but writes the
	/// secondary slot's sprite and size, and it changes neither weapon_ID nor player speed.
	/// </summary>
	public virtual void  DeselectWeapon ()
	{
		Debug.Log("Deselect init - " + weapon_name);
		
		switch (weapon_name)
		{
		case "SG_A_67465":
			secondary_weapon_vector = new Vector2(197, 130);
			secondary_weapon_sprite.spriteName = "SG_A_handgun";
			break;
		
		case "SG_B_45387":
			secondary_weapon_vector = new Vector2(286, 140);
			secondary_weapon_sprite.spriteName = "SG_B_atk9";
			break;
		
		case "SG_C_297436":
			secondary_weapon_vector = new Vector2(340, 94);
			secondary_weapon_sprite.spriteName = "SG_C_shortshot";
			break;
		
		case "SG_D_21256":
			secondary_weapon_vector = new Vector2(307, 136);
			secondary_weapon_sprite.spriteName = "SG_D_x30sabre";
			break;
		
		case "SG_E_87923":
			secondary_weapon_vector = new Vector2(323, 140);
			secondary_weapon_sprite.spriteName = "SG_E_mg809";
			break;
		
		case "SG_F_34809":
			secondary_weapon_vector = new Vector2(380, 140);
			secondary_weapon_sprite.spriteName = "SG_F_omega";
			break;
		
		case "SG_G_63458":
			secondary_weapon_vector = new Vector2(400, 134);
			secondary_weapon_sprite.spriteName = "SG_G_subrailgun";
			break;
		
		case "LG_A_453896":
			secondary_weapon_vector = new Vector2(500, 110);
			secondary_weapon_sprite.spriteName = "LG_A_rifle";
			break;
		
		case "LG_B_89342":
			secondary_weapon_vector = new Vector2(470, 90);
			secondary_weapon_sprite.spriteName = "LG_B_shotgun";
			break;
		
		case "LG_C_09823":
			secondary_weapon_vector = new Vector2(450, 133);
			secondary_weapon_sprite.spriteName = "LG_C_sniper";
			break;
		
		case "LG_D_231879":
			secondary_weapon_vector = new Vector2(400, 172);
			secondary_weapon_sprite.spriteName = "LG_D_burst";
			break;
		
		case "LG_E_79823":
			secondary_weapon_vector = new Vector2(430, 153);
			secondary_weapon_sprite.spriteName = "LG_E_mk57";
			break;
		
		case "LG_F_78563":
			secondary_weapon_vector = new Vector2(500, 111);
			secondary_weapon_sprite.spriteName = "LG_F_sniper50";
			break;
		
		case "LG_G_27879":
			secondary_weapon_vector = new Vector2(480, 123);
			secondary_weapon_sprite.spriteName = "LG_G_energy";
			break;
		
		case "LG_H_15645":
			secondary_weapon_vector = new Vector2(470, 191);
			secondary_weapon_sprite.spriteName = "LG_H_phoenix";
			break;
		
		case "HG_A_09723":
			secondary_weapon_vector = new Vector2(480, 141);
			secondary_weapon_sprite.spriteName = "HG_A_autoshotgun";
			break;
		
		case "HG_B_32658":
			secondary_weapon_vector = new Vector2(500, 144);
			secondary_weapon_sprite.spriteName = "HG_B_m10";
			break;
		
		case "HG_C_64532":
			secondary_weapon_vector = new Vector2(500, 195);
			secondary_weapon_sprite.spriteName = "HG_C_chain";
			break;
		
		case "HG_D_12368":
			secondary_weapon_vector = new Vector2(525, 152);
			secondary_weapon_sprite.spriteName = "HG_D_railsniper";
			break;
		
		case "HG_E_89435":
			secondary_weapon_vector = new Vector2(500, 246);
			secondary_weapon_sprite.spriteName = "HG_E_chain";
			break;
		
		case "HG_F_68523":
			secondary_weapon_vector = new Vector2(520, 196);
			secondary_weapon_sprite.spriteName = "HG_F_grenade";
			break;
		
		case "HG_G_172932453":
			secondary_weapon_vector = new Vector2(480, 235);
			secondary_weapon_sprite.spriteName = "HG_G_rocket";
			break;
			
		case "MEL_A_98327":
			secondary_weapon_vector = new Vector2(59, 320);
			secondary_weapon_sprite.spriteName = "mel1";
			break;
		
		case "MEL_B_4739863":
			secondary_weapon_vector = new Vector2(60, 255);
			secondary_weapon_sprite.spriteName = "mel2";
			break;
		
		case "MEL_C_809437":
			secondary_weapon_vector = new Vector2(38, 350);
			secondary_weapon_sprite.spriteName = "mel3";
			break;
		
		case "MEL_D_789322":
			secondary_weapon_vector = new Vector2(125, 333);
			secondary_weapon_sprite.spriteName = "mel4";
			break;
		
		case "MEL_E_321235":
			secondary_weapon_vector = new Vector2(50, 440);
			secondary_weapon_sprite.spriteName = "mel5";
			break;
		
		case "MEL_F_8907323":
			secondary_weapon_vector = new Vector2(53, 520);
			secondary_weapon_sprite.spriteName = "mel6";
			break;
		
		case "MEL_G_978346543":
			secondary_weapon_vector = new Vector2(98, 530);
			secondary_weapon_sprite.spriteName = "mel7";
			break;
		}
		
		// Uses a quarter of the unscaled size, so SG_A_67465 becomes (49.25, 32.5, 0), half its
		// size in the main slot. The tilt rule below matches SelectWeapon.
		secondary_weapon_icon.transform.localScale = secondary_weapon_vector * 0.25f;
		Vector3 secondaryAngles = secondary_weapon_icon.transform.localEulerAngles;
		if(secondary_weapon_sprite.spriteName.Substring(0,3) == "mel")
		{
			secondaryAngles.z = 77f;
		}
		else
		{
			secondaryAngles.z = 0f;
		}
		secondary_weapon_icon.transform.localEulerAngles = secondaryAngles;
		
		// Cleared last, so from the next frame Update stops writing this weapon's ammo into the
		// shared label.
		display = false;
	}
}
