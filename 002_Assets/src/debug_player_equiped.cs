/*
 * Each frame writes both equipped weapon ids plus the armor and helmet values into the attached
 * UILabel as a single line.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_player_equiped : MonoBehaviour
{
	public new virtual void Update()
	{
		((UILabel)GetComponent(typeof(UILabel))).text = "W1: " + Stuff.weapons_equipped[0] + "  W2: " + Stuff.weapons_equipped[1] + "A: " + Stuff.armor_equipped + "H: " + Stuff.helmet_equipped;
	}

	public new virtual void Main()
	{
	}

}
