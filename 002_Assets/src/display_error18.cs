/*
 * Each frame shows mg_player_array[10] only while it equals both values derived from
 * mg_bin_array[4] and [5]. Otherwise it blanks the label and UnhckE rebuilds the value.
 */
using System;
using UnityEngine;

[Serializable]
public class display_error18 : MonoBehaviour
{
	public new virtual void Update()
	{
		// Integer division. For example, mg_bin_array[4] = 11583 gives 11583 / 9 - 1283 = 4, and
		// mg_bin_array[5] = 16015 gives (16015 - 15987) / 7 = 4, so a stored 4 is shown.
		if (Stuff.mg_player_array[10] == (Stuff.mg_bin_array[4] / 9) - 1283 && Stuff.mg_player_array[10] == (Stuff.mg_bin_array[5] - 15987) / 7)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = string.Empty + Stuff.mg_player_array[10];
		}
		else
		{
			((UILabel)GetComponent(typeof(UILabel))).text = string.Empty;
			Stuff.mg_player_array[10] = 1;
			UnhckE();
		}
	}

	public new virtual void UnhckE()
	{
		// Takes the value derived from entry 4 and keeps it only if entry 5 yields the same
		// number; otherwise the value becomes 0.
		Stuff.mg_player_array[10] = (Stuff.mg_bin_array[4] / 9) - 1283;
		if (Stuff.mg_player_array[10] != (Stuff.mg_bin_array[5] - 15987) / 7)
		{
			Stuff.mg_player_array[10] = 0;
		}
	}

	public new virtual void Main()
	{
	}

}
