/// <summary>
/// Buys ammo for the item in Stuff.selected_item. Both methods map the item id string to weapon_ID
/// 1 to 22; an unmatched id keeps the previous weapon_ID. OnClick buys only if itemDB.ammo_cost is
/// at most mg_bin_array[4] / 9 − 1283 and is positive, or if the item is 3454370. It rebuilds
/// mg_bin_array[4] and [5] each from the other minus the cost, keeping the old [4] in memory
/// because [4] is overwritten first. MarkasBought then adds clipsize times a multiplier from
/// items_list (s0 gives 1.0, 5mi gives 1.5) to Stuff.weapon_ammo. An unknown code keeps the last
/// multiplier, which starts at 0.
/// </summary>
public class buy_ammo : UnityEngine.MonoBehaviour
{
	public int memory;

	public int weapon_ID;

	public float upgrade_percentage_1;

	public buy_ammo()
	{
	}

	public virtual void OnClick()
	{
		string text = Stuff.selected_item;
		if (text == "76845628")
		{
			this.weapon_ID = 1;
		}
		else if (text == "3454370")
		{
			this.weapon_ID = 2;
		}
		else if (text == "435891")
		{
			this.weapon_ID = 3;
		}
		else if (text == "15143")
		{
			this.weapon_ID = 4;
		}
		else if (text == "89442")
		{
			this.weapon_ID = 5;
		}
		else if (text == "89437563")
		{
			this.weapon_ID = 6;
		}
		else if (text == "13863734")
		{
			this.weapon_ID = 7;
		}
		else if (text == "9784338")
		{
			this.weapon_ID = 8;
		}
		else if (text == "784376236")
		{
			this.weapon_ID = 9;
		}
		else if (text == "2305986")
		{
			this.weapon_ID = 10;
		}
		else if (text == "973263")
		{
			this.weapon_ID = 11;
		}
		else if (text == "883156")
		{
			this.weapon_ID = 12;
		}
		else if (text == "684367754")
		{
			this.weapon_ID = 13;
		}
		else if (text == "54672")
		{
			this.weapon_ID = 14;
		}
		else if (text == "53135436")
		{
			this.weapon_ID = 15;
		}
		else if (text == "789964")
		{
			this.weapon_ID = 16;
		}
		else if (text == "4768906")
		{
			this.weapon_ID = 17;
		}
		else if (text == "314297655")
		{
			this.weapon_ID = 18;
		}
		else if (text == "272308974")
		{
			this.weapon_ID = 19;
		}
		else if (text == "14865743")
		{
			this.weapon_ID = 20;
		}
		else if (text == "42348690")
		{
			this.weapon_ID = 21;
		}
		else if (text == "62736354")
		{
			this.weapon_ID = 22;
		}
		if (itemDB.ammo_cost[this.weapon_ID] <= Stuff.mg_bin_array[4] / 9 - 1283 && (itemDB.ammo_cost[this.weapon_ID] > 0 || Stuff.selected_item == "3454370"))
		{
			this.memory = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID];
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 - itemDB.ammo_cost[this.weapon_ID] + 1283) * 9;
			Stuff.mg_bin_array[5] = (this.memory / 9 - 1283 - itemDB.ammo_cost[this.weapon_ID]) * 7 + 15987;
			this.MarkasBought();
		}
	}

	public virtual void MarkasBought()
	{
		string text = Stuff.selected_item;
		if (text == "76845628")
		{
			this.weapon_ID = 1;
		}
		else if (text == "3454370")
		{
			this.weapon_ID = 2;
		}
		else if (text == "435891")
		{
			this.weapon_ID = 3;
		}
		else if (text == "15143")
		{
			this.weapon_ID = 4;
		}
		else if (text == "89442")
		{
			this.weapon_ID = 5;
		}
		else if (text == "89437563")
		{
			this.weapon_ID = 6;
		}
		else if (text == "13863734")
		{
			this.weapon_ID = 7;
		}
		else if (text == "9784338")
		{
			this.weapon_ID = 8;
		}
		else if (text == "784376236")
		{
			this.weapon_ID = 9;
		}
		else if (text == "2305986")
		{
			this.weapon_ID = 10;
		}
		else if (text == "973263")
		{
			this.weapon_ID = 11;
		}
		else if (text == "883156")
		{
			this.weapon_ID = 12;
		}
		else if (text == "684367754")
		{
			this.weapon_ID = 13;
		}
		else if (text == "54672")
		{
			this.weapon_ID = 14;
		}
		else if (text == "53135436")
		{
			this.weapon_ID = 15;
		}
		else if (text == "789964")
		{
			this.weapon_ID = 16;
		}
		else if (text == "4768906")
		{
			this.weapon_ID = 17;
		}
		else if (text == "314297655")
		{
			this.weapon_ID = 18;
		}
		else if (text == "272308974")
		{
			this.weapon_ID = 19;
		}
		else if (text == "14865743")
		{
			this.weapon_ID = 20;
		}
		else if (text == "42348690")
		{
			this.weapon_ID = 21;
		}
		else if (text == "62736354")
		{
			this.weapon_ID = 22;
		}
		string upgrade_code = Stuff.items_list[this.weapon_ID];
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
		Stuff.weapon_ammo[this.weapon_ID] = (int)(Stuff.weapon_ammo[this.weapon_ID] + itemDB.clipsize[this.weapon_ID] * this.upgrade_percentage_1);
	}
}
