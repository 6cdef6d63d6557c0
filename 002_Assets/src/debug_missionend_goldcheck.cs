/*
 * Each frame shows mg_player_array[11] next to mg_bin_array entries 7 and 10, the pair
 * display_hex128 checks it against.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_missionend_goldcheck : MonoBehaviour
{
	public new virtual void Update()
	{
		((UILabel)GetComponent(typeof(UILabel))).text = "gold check:  " + Stuff.mg_player_array[11] + ", " + Stuff.mg_bin_array[7] + ", " + Stuff.mg_bin_array[10];
	}

	public new virtual void Main()
	{
	}

}
