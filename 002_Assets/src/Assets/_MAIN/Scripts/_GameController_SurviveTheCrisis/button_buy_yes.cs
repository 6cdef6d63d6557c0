/*
 * Completes a store purchase on click. It takes a price from Stuff.item_bin or, for an unlock
 * button, Stuff.item_lux, deducts it through a pair of Stuff.mg_bin_array slots, marks the
 * selected item by store category, sets Stuff.equip_purchase and hides the screen.
 */
using UnityEngine;

[System.Serializable]
public class button_buy_yes : MonoBehaviour
{
	public GameObject screen;

	public bool unlock_button;

	public int item_ID;

	public int price;

	public int memory;

	public virtual void OnClick()
	{
		Debug.Log("button_buy_yes OnClick");
		if (!this.unlock_button)
		{
			this.price = Stuff.item_bin - 34765;
			// memory keeps slot 4 before it is overwritten. Each slot stores a value as (value
			// plus an offset) times a factor, and the two slots trade values, each less the price.
			this.memory = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 - this.price;
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 - this.price + 1283) * 9;
			Stuff.mg_bin_array[5] = (this.memory / 9 - 1283 - this.price) * 7 + 15987;
		}
		else
		{
			this.price = Stuff.item_lux / 7 - 1188;
			this.memory = Stuff.mg_bin_array[7];
			Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 - this.price;
			Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 - this.price + 1457) * 6;
			Stuff.mg_bin_array[10] = (this.memory / 6 - 1457 - this.price) * 13 + 2763;
		}
		this.item_ID = System.Array.IndexOf(itemDB.hgc, Stuff.selected_item);
		switch (Stuff.store_category)
		{
			case "guns":
				Stuff.items_list[this.item_ID] = "s0";
				// Joins "357" with item_ID times 87, so item 2 gives "357174".
				Stuff.items_check[this.item_ID] = "357" + this.item_ID * 87;
				break;
			case "armor":
				Stuff.items_list[this.item_ID] = "qv3";
				Stuff.items_check[this.item_ID] = "4a7";
				break;
			case "helmets":
				Stuff.items_list[this.item_ID] = "b8l";
				Stuff.items_check[this.item_ID] = "9i8";
				break;
			case "shoes":
				Stuff.items_list[this.item_ID] = "xqh";
				Stuff.items_check[this.item_ID] = "q8m";
				break;
			case "equipment":
			case "powerup":
				if (this.item_ID == 91)
				{
					Stuff.equip[21] = 3;
					Stuff.equip[41] = 48;
					Stuff.items_list[74] = "51e53257";
					Stuff.items_check[74] = "521f9351";
				}
				else
				{
					// Items below 85 use item_ID minus 72 and the rest minus 70, so item 80 gives
					// 8. Slot count plus 20 then gets the count times that index: owning 2 of slot
					// 8 stores 56 in slot 28.
					int count = this.item_ID < 85 ? this.item_ID - 72 : this.item_ID - 70;
					Stuff.equip[count] = Stuff.equip[count] + 1;
					Stuff.equip[count + 20] = (count + 20) * Stuff.equip[count];
				}
				break;
			case "Unlock_Slot":
				switch (Stuff.selected_item)
				{
					case "Select Equip 3 LOCK": Stuff.locked_slots[2] = "uiy564fg"; break;
					case "Select Equip 4 LOCK": Stuff.locked_slots[3] = "mb325cww"; break;
					case "Tech 3 LOCK": Stuff.locked_slots[5] = "asfd693v"; break;
					case "Tech 4 LOCK": Stuff.locked_slots[6] = "jvfdk9d3"; break;
					case "Tech 5 LOCK": Stuff.locked_slots[7] = "87df4hgd"; break;
					case "Select Weapon 2 LOCK": Stuff.locked_slots[8] = "dsa4532g"; break;
				}
				break;
		}
		Stuff.equip_purchase = true;
		this.screen.SetActiveRecursively(false);
	}
}
