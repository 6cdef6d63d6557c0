/*
 * Computes the player's level and the progress within it from an experience total, and shows them
 * on a level label, an XP label, a progress bar and a max-level star. Awake finds the three child
 * widgets by name, refreshes once, then refreshes every half second through InvokeRepeating.
 * Update also refreshes whenever Stuff.code_restore_done is raised, then clears the flag. Each
 * refresh rebuilds the stored total from Stuff.equip[1], places it in a fixed 31-level table, and
 * writes the result to the shared Stuff.player_level.
 */
using UnityEngine;
using System;

[System.Serializable]
public class xp_check : MonoBehaviour
{
	public UILabel level;
	public UISlider slider;
	
	public float current_xp;
	public float xp_to_next_level;
	
	public UILabel total_xp;
	
	/// <summary>
	/// Not looked up in Awake, so it must be assigned in the Inspector. CheckXP switches it on only
	/// at level 31.
	/// </summary>
	public GameObject max_star;
	
	public virtual void Awake ()
	{
		// Label_level, Progress_Bar and Label_xp must be direct children, because transform.Find
		// returns null otherwise and the GetComponent call on that null throws.
		level = transform.Find("Label_level").GetComponent(typeof(UILabel)) as UILabel;
		slider = transform.Find("Progress_Bar").GetComponent(typeof(UISlider)) as UISlider;
		
		total_xp = transform.Find("Label_xp").GetComponent(typeof(UILabel)) as UILabel;
		
		// Calling CheckXP before InvokeRepeating fills the widgets on the first frame instead of
		// after the 0.5-second delay. InvokeRepeating finds the method by its string name, so
		// renaming CheckXP stops the repeat without a compile error.
		CheckXP();
		InvokeRepeating("CheckXP", 0.5f, 0.5f);
	}

	public virtual void Update()
	{
		// Works as a one-shot signal: clearing the flag after the refresh keeps this branch from
		// running every frame.
		if(Stuff.code_restore_done)
		{
			CheckXP();
			Stuff.code_restore_done = false;
		}
	}
	
	public virtual void  CheckXP ()
	{
		// The stored total is recomputed from Stuff.equip[1] and overwritten whenever the two
		// differ, then floored at 0. Because of this, equip[1] is what actually decides the level.
		if(Stuff.mg_player_array[0] != (Stuff.equip[1] / 3) - 1287)
		{
			Stuff.mg_player_array[0] = (Stuff.equip[1] / 3) - 1287;
			if(Stuff.mg_player_array[0] < 0)
				Stuff.mg_player_array[0] = 0;
		}
		
		// Each band starts where the previous one ends, and xp_to_next_level is the band's width,
		// so current_xp runs from 0 up to just under that width. For a total of 1500: the band is
		// 1000 to 2000, the level is 3, current_xp is 500, the width is 1000, and the bar shows
		// 0.5.
		if(Stuff.mg_player_array[0] < 100)
		{
			Stuff.player_level = 1;
			xp_to_next_level = 100;
			current_xp = Stuff.mg_player_array[0];
		}
		else if(Stuff.mg_player_array[0] >= 100 && Stuff.mg_player_array[0] < 1000)
		{
			Stuff.player_level = 2;
			xp_to_next_level = 900;
			current_xp = Stuff.mg_player_array[0] - 100;
		}
		else if(Stuff.mg_player_array[0] >= 1000 && Stuff.mg_player_array[0] < 2000)
		{
			Stuff.player_level = 3;
			xp_to_next_level = 1000;
			current_xp = Stuff.mg_player_array[0] - 1000;
		}
		else if(Stuff.mg_player_array[0] >= 2000 && Stuff.mg_player_array[0] < 3500)
		{
			Stuff.player_level = 4;
			xp_to_next_level = 1500;
			current_xp = Stuff.mg_player_array[0] - 2000;
		}
		else if(Stuff.mg_player_array[0] >= 3500 && Stuff.mg_player_array[0] < 5500)
		{
			Stuff.player_level = 5;
			xp_to_next_level = 2000;
			current_xp = Stuff.mg_player_array[0] - 3500;
		}
		else if(Stuff.mg_player_array[0] >= 5500 && Stuff.mg_player_array[0] < 8000)
		{
			Stuff.player_level = 6;
			xp_to_next_level = 2500;
			current_xp = Stuff.mg_player_array[0] - 5500;
		}
		else if(Stuff.mg_player_array[0] >= 8000 && Stuff.mg_player_array[0] < 11000)
		{
			Stuff.player_level = 7;
			xp_to_next_level = 3000;
			current_xp = Stuff.mg_player_array[0] - 8000;
		}
		else if(Stuff.mg_player_array[0] >= 11000 && Stuff.mg_player_array[0] < 15000)
		{
			Stuff.player_level = 8;
			xp_to_next_level = 4000;
			current_xp = Stuff.mg_player_array[0] - 11000;
		}
		else if(Stuff.mg_player_array[0] >= 15000 && Stuff.mg_player_array[0] < 20000)
		{
			Stuff.player_level = 9;
			xp_to_next_level = 5000;
			current_xp = Stuff.mg_player_array[0] - 15000;
		}
		else if(Stuff.mg_player_array[0] >= 20000 && Stuff.mg_player_array[0] < 27000)
		{
			Stuff.player_level = 10;
			xp_to_next_level = 7000;
			current_xp = Stuff.mg_player_array[0] - 20000;
		}
		else if(Stuff.mg_player_array[0] >= 27000 && Stuff.mg_player_array[0] < 36000)
		{
			Stuff.player_level = 11;
			xp_to_next_level = 9000;
			current_xp = Stuff.mg_player_array[0] - 27000;
		}
		else if(Stuff.mg_player_array[0] >= 36000 && Stuff.mg_player_array[0] < 48000)
		{
			Stuff.player_level = 12;
			xp_to_next_level = 12000;
			current_xp = Stuff.mg_player_array[0] - 36000;
		}
		else if(Stuff.mg_player_array[0] >= 48000 && Stuff.mg_player_array[0] < 63000)
		{
			Stuff.player_level = 13;
			xp_to_next_level = 15000;
			current_xp = Stuff.mg_player_array[0] - 48000;
		}
		else if(Stuff.mg_player_array[0] >= 63000 && Stuff.mg_player_array[0] < 83000)
		{
			Stuff.player_level = 14;
			xp_to_next_level = 20000;
			current_xp = Stuff.mg_player_array[0] - 63000;
		}
		else if(Stuff.mg_player_array[0] >= 83000 && Stuff.mg_player_array[0] < 108000)
		{
			Stuff.player_level = 15;
			xp_to_next_level = 25000;
			current_xp = Stuff.mg_player_array[0] - 83000;
		}
		else if(Stuff.mg_player_array[0] >= 108000 && Stuff.mg_player_array[0] < 138000)
		{
			Stuff.player_level = 16;
			xp_to_next_level = 30000;
			current_xp = Stuff.mg_player_array[0] - 108000;
		}
		else if(Stuff.mg_player_array[0] >= 138000 && Stuff.mg_player_array[0] < 178000)
		{
			Stuff.player_level = 17;
			xp_to_next_level = 40000;
			current_xp = Stuff.mg_player_array[0] - 138000;
		}
		else if(Stuff.mg_player_array[0] >= 178000 && Stuff.mg_player_array[0] < 228000)
		{
			Stuff.player_level = 18;
			xp_to_next_level = 50000;
			current_xp = Stuff.mg_player_array[0] - 178000;
		}
		else if(Stuff.mg_player_array[0] >= 228000 && Stuff.mg_player_array[0] < 298000)
		{
			Stuff.player_level = 19;
			xp_to_next_level = 70000;
			current_xp = Stuff.mg_player_array[0] - 228000;
		}
		else if(Stuff.mg_player_array[0] >= 298000 && Stuff.mg_player_array[0] < 400000)
		{
			Stuff.player_level = 20;
			xp_to_next_level = 102000;
			current_xp = Stuff.mg_player_array[0] - 298000;
		}
		else if(Stuff.mg_player_array[0] >= 400000 && Stuff.mg_player_array[0] < 525000)
		{
			Stuff.player_level = 21;
			xp_to_next_level = 125000;
			current_xp = Stuff.mg_player_array[0] - 400000;
		}		
		else if(Stuff.mg_player_array[0] >= 525000 && Stuff.mg_player_array[0] < 675000)
		{
			Stuff.player_level = 22;
			xp_to_next_level = 150000;
			current_xp = Stuff.mg_player_array[0] - 525000;
		}
		else if(Stuff.mg_player_array[0] >= 675000 && Stuff.mg_player_array[0] < 850000)
		{
			Stuff.player_level = 23;
			xp_to_next_level = 175000;
			current_xp = Stuff.mg_player_array[0] - 675000;
		}
		else if(Stuff.mg_player_array[0] >= 850000 && Stuff.mg_player_array[0] < 1050000)
		{
			Stuff.player_level = 24;
			xp_to_next_level = 200000;
			current_xp = Stuff.mg_player_array[0] - 850000;
		}
		else if(Stuff.mg_player_array[0] >= 1050000 && Stuff.mg_player_array[0] < 1300000)
		{
			Stuff.player_level = 25;
			xp_to_next_level = 250000;
			current_xp = Stuff.mg_player_array[0] - 1050000;
		}
		else if(Stuff.mg_player_array[0] >= 1300000 && Stuff.mg_player_array[0] < 1600000)
		{
			Stuff.player_level = 26;
			xp_to_next_level = 300000;
			current_xp = Stuff.mg_player_array[0] - 1300000;
		}
		else if(Stuff.mg_player_array[0] >= 1600000 && Stuff.mg_player_array[0] < 2000000)
		{
			Stuff.player_level = 27;
			xp_to_next_level = 400000;
			current_xp = Stuff.mg_player_array[0] - 1600000;
		}
		else if(Stuff.mg_player_array[0] >= 2000000 && Stuff.mg_player_array[0] < 2500000)
		{
			Stuff.player_level = 28;
			xp_to_next_level = 500000;
			current_xp = Stuff.mg_player_array[0] - 2000000;
		}
		else if(Stuff.mg_player_array[0] >= 2500000 && Stuff.mg_player_array[0] < 3200000)
		{
			Stuff.player_level = 29;
			xp_to_next_level = 700000;
			current_xp = Stuff.mg_player_array[0] - 2500000;
		}
		else if(Stuff.mg_player_array[0] >= 3200000 && Stuff.mg_player_array[0] < 4200000)
		{
			Stuff.player_level = 30;
			xp_to_next_level = 1000000;
			current_xp = Stuff.mg_player_array[0] - 3200000;
		}
		else if(Stuff.mg_player_array[0] >= 4200000)
		{
			Stuff.player_level = 31;
			xp_to_next_level = 1;
			current_xp = 1;
		}
		
		// Below the cap, the label shows the level after a colon, such as ": 7". At the cap, the
		// number is hidden and the star replaces it.
		if(Stuff.player_level < 31)
		{
			level.text = ": " + Stuff.player_level;
			max_star.SetActive(false);
		}
		else
		{
			level.text = string.Empty;
			max_star.SetActive(true);
		}
		
		total_xp.text = "XP: " + Stuff.mg_player_array[0];
		
		// Both operands are floats, so the bar gets a true fraction, from 0 up to just under 1
		// within a band, and exactly 1 at the cap.
		slider.sliderValue = current_xp/xp_to_next_level;
	}
}
