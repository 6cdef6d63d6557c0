/*
 * Debug button: each click adds 7000 to mg_player_array entries 10 and 11 and sets tech_inv[0] to
 * 25.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_addmoney : MonoBehaviour
{
	public virtual void OnClick()
	{
		Stuff.mg_player_array[10] = Stuff.mg_player_array[10] + 7000;
		Stuff.mg_player_array[11] = Stuff.mg_player_array[11] + 7000;
		Stuff.tech_inv[0] = 25;
	}

	public new virtual void Main()
	{
	}

}
