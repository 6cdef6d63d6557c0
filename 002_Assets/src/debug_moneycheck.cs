/*
 * Shows mg_player_array[10] and its two mg_bin_array entries (4 and 5). After the slash it shows
 * the values derived from those entries with the formulas display_error18 uses; that class accepts
 * the stored value only if all three are equal.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_moneycheck : MonoBehaviour
{
	public new virtual void Update()
	{
		((UILabel)GetComponent(typeof(UILabel))).text = string.Empty + Stuff.mg_player_array[10] + ", " + Stuff.mg_bin_array[4] + ", " + Stuff.mg_bin_array[5] + " / " + Stuff.mg_player_array[10] + ", " + ((Stuff.mg_bin_array[4] / 9) - 1283) + ", " + ((Stuff.mg_bin_array[5] - 15987) / 7);
	}

	public new virtual void Main()
	{
	}

}
