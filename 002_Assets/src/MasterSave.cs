/*
 * Save joins each array with commas, builds the text in Stuff's field names and sets PlayerPrefs
 * "data". Load splits that text back by line and by comma and writes the values into the arrays
 * Stuff already holds.
 */
using UnityEngine;

// Writes the player's state from Stuff to PlayerPrefs "data": one "name=values" line for each save array; Load puts it back.
[System.Serializable]
public class MasterSave : MonoBehaviour {

	public static void Save()
	{
		// string.Join writes a null entry as an empty value, which Text turns back into null on
		// load.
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

	public static void Load()
	{
		foreach (string line in PlayerPrefs.GetString("data").Split('\n'))
		{
			string name = line.Substring(0, line.IndexOf('='));
			string[] values = line.Substring(name.Length + 1).Split(',');
			if (name == "equipped")
			{
				Stuff.armor_equipped = Text(values[0]); Stuff.helmet_equipped = Text(values[1]); Stuff.shoes_equipped = Text(values[2]);
				continue;
			}
			// Reflection finds Stuff's static field named by the line and fills that existing
			// array in place, parsing ints for int arrays and keeping text otherwise.
			System.Array into = (System.Array)typeof(Stuff).GetField(name).GetValue(null);
			for (int i = 0; i < into.Length; i++)
				into.SetValue(into is int[] ? (object)int.Parse(values[i]) : Text(values[i]), i);
		}
		// These toggles come from their own PlayerPrefs keys, not from "data".
		Stuff.autofire_on = PlayerPrefs.GetInt("autofire_on") == 1;
		Stuff.replay_ON = PlayerPrefs.GetInt("replay_toggle") == 1;
	}

	// Save writes an empty string as nothing; it comes back as nothing.
	static string Text(string value)
	{
		return value == "" ? null : value;
	}
}
