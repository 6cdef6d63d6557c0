/*
 * On Start, shows "Level N" and, of the level_2 to level_20 objects under the panel, leaves only
 * the one matching Stuff.player_level active.
 */
using System;
using UnityEngine;

[Serializable]
public class level_up_updater : MonoBehaviour
{
	public UILabel level;

	public new virtual void Start()
	{
		level = (UILabel)transform.Find("Label_level").GetComponent(typeof(UILabel));
		level.text = "Level " + Stuff.player_level;
		for (int i = 2; i < 21; i++)
		{
			if (Stuff.player_level == i)
			{
				// GameObject.Find returns only active objects, so every level_ object must be
				// active when this runs. For example, player_level 5 enables level_5 and disables
				// the other eighteen, and a level outside 2 to 20 disables all of them.
				GameObject.Find("Root/Camera/Anchor/Panel/level_" + Stuff.player_level).SetActiveRecursively(true);
			}
			else
			{
				GameObject.Find("Root/Camera/Anchor/Panel/level_" + i).SetActiveRecursively(false);
			}
		}
	}

	public new virtual void Main()
	{
	}

}
