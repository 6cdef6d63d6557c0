using UnityEngine;

// Writes the player's state from Stuff to PlayerPrefs "data": one "name=values" line for each save array.
[System.Serializable]
public class MasterSave : MonoBehaviour {

	public static void Save()
	{
		string data = "mg_player_array=" + string.Join(",", Stuff.mg_player_array)
			+ "\nmg_bin_array=" + string.Join(",", Stuff.mg_bin_array)
			+ "\nequip=" + string.Join(",", Stuff.equip)
			+ "\ntech_inv=" + string.Join(",", Stuff.tech_inv)
			+ "\ntech_inv_check=" + string.Join(",", Stuff.tech_inv_check)
			+ "\nweapon_ammo=" + string.Join(",", Stuff.weapon_ammo)
			+ "\nitems_list=" + string.Join(",", Stuff.items_list)
			+ "\nitems_check=" + string.Join(",", Stuff.items_check)
			+ "\nweapons_equipped=" + string.Join(",", Stuff.weapons_equipped)
			+ "\ntech_slot_equipped=" + string.Join(",", Stuff.tech_slot_equipped)
			+ "\nlocked_slots=" + string.Join(",", Stuff.locked_slots)
			+ "\nequipped=" + Stuff.armor_equipped + "," + Stuff.helmet_equipped + "," + Stuff.shoes_equipped;
		PlayerPrefs.SetString("data", data);
		PlayerPrefs.Save();
		Stuff.can_exit_safely = true;
	}
}
