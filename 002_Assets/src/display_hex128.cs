/*
 * Each frame shows mg_player_array[11] only while it equals both values derived from
 * mg_bin_array[7] and [10]. Otherwise it blanks the label and UnhckE rebuilds the value.
 */
using System;
using UnityEngine;

[Serializable]
public class display_hex128 : MonoBehaviour
{
	public new virtual void Update()
	{
		// Integer division. For example, mg_bin_array[7] = 8772 gives 8772 / 6 - 1457 = 5, and
		// mg_bin_array[10] = 2828 gives (2828 - 2763) / 13 = 5, so a stored 5 is shown.
		if (Stuff.mg_player_array[11] == (Stuff.mg_bin_array[7] / 6) - 1457 && Stuff.mg_player_array[11] == (Stuff.mg_bin_array[10] - 2763) / 13)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = string.Empty + Stuff.mg_player_array[11];
		}
		else
		{
			((UILabel)GetComponent(typeof(UILabel))).text = string.Empty;
			Stuff.mg_player_array[11] = 1;
			UnhckE();
		}
	}

	public new virtual void UnhckE()
	{
		// Takes the value derived from entry 7 and keeps it only if entry 10 yields the same
		// number; otherwise the value becomes 0.
		Stuff.mg_player_array[11] = (Stuff.mg_bin_array[7] / 6) - 1457;
		if (Stuff.mg_player_array[11] != (Stuff.mg_bin_array[10] - 2763) / 13)
		{
			Stuff.mg_player_array[11] = 0;
		}
	}

	public new virtual void Main()
	{
	}

}
