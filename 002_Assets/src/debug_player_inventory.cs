/*
 * Each frame fills the attached UILabel with a list of the equipped weapons, armor, helmet and
 * tech_slot_equipped entries 0 through 7. Each field name is followed by its value on the next
 * line. The object must carry a UILabel, and tech_slot_equipped needs at least eight entries.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_player_inventory : MonoBehaviour
{
	public new virtual void Update()
	{
		((UILabel)GetComponent(typeof(UILabel))).text = "Stuff.weapons_equipped[0]\n" + Stuff.weapons_equipped[0] + "\n" + "Stuff.weapons_equipped[1]\n" + Stuff.weapons_equipped[1] + "\n" + "Stuff.armor_equipped\n" + Stuff.armor_equipped + "\n" + "Stuff.helmet_equipped\n" + Stuff.helmet_equipped + "\n" + "Stuff.tech_slot_equipped[0]\n" + Stuff.tech_slot_equipped[0] + "\n" + "Stuff.tech_slot_equipped[1]\n" + Stuff.tech_slot_equipped[1] + "\n" + "Stuff.tech_slot_equipped[2]\n" + Stuff.tech_slot_equipped[2] + "\n" + "Stuff.tech_slot_equipped[3]\n" + Stuff.tech_slot_equipped[3] + "\n" + "Stuff.tech_slot_equipped[4]\n" + Stuff.tech_slot_equipped[4] + "\n" + "Stuff.tech_slot_equipped[5]\n" + Stuff.tech_slot_equipped[5] + "\n" + "Stuff.tech_slot_equipped[6]\n" + Stuff.tech_slot_equipped[6] + "\n" + "Stuff.tech_slot_equipped[7]\n" + Stuff.tech_slot_equipped[7] + "\n";
	}

	public new virtual void Main()
	{
	}

}
