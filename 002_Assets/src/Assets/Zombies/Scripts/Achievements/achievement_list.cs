/*
 * Shows how far the player is toward one achievement tier as a percentage label. Start picks a
 * target count and a stat from Stuff.mg_player_array by matching the GameObject's name, then
 * CalcPercent compares them once. Below the target only the label text changes; at or past it,
 * HundredPercent hides the grey background, widens the blue one and writes 100%. Awake must run
 * first, since both branches use the child references it finds.
 */
using UnityEngine;

public class achievement_list : MonoBehaviour {
	
	public Transform background_blue;
	public Transform background_grey;
	public UILabel label_percent;
	
	public float percent;      //sets on display percentage
	
 
 	public float achievement_amount;
	public float stat_amount;
    
   	public void Awake()
   	{
		// Children are looked up by exact name under this object; if Label_percent is missing,
		// Find returns null and the GetComponent call throws, while missing backgrounds only fail
		// later inside HundredPercent.
		background_blue = transform.Find("Background_blue");
		background_grey = transform.Find("Background_grey");
		label_percent = (UILabel)transform.Find("Label_percent").GetComponent(typeof(UILabel));

		
	}
	
   /// <summary>
   /// Start runs once per component, so the stat is read a single time and the percentage is not
   /// refreshed if the array changes later.
   /// </summary>
   public void Start()
	{
		// Each name family reads one fixed slot of Stuff.mg_player_array and differs only by
		// target: air_strike_01 to _05 all read slot 15, with targets 5, 15, 50, 150 and 300. A
		// new tier needs both a branch here and an object with the matching name.
		if(this.name=="air_strike_01")
		{
		achievement_amount=5;
		stat_amount = Stuff.mg_player_array[15];
		}
		else if(this.name=="air_strike_02")
		{
		achievement_amount=15;
		stat_amount = Stuff.mg_player_array[15];
		}
		else if(this.name=="air_strike_03")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[15];
		}
		else if(this.name=="air_strike_04")
		{
		achievement_amount=150;
		stat_amount = Stuff.mg_player_array[15];
		}
		else if(this.name=="air_strike_05")
		{
		achievement_amount=300;
		stat_amount = Stuff.mg_player_array[15];
		}	
		else if(this.name=="aircraft_kills_01")
		{
		achievement_amount=20;
		stat_amount = Stuff.mg_player_array[7];
		}
		else if(this.name=="aircraft_kills_02")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[7];
		}
		else if(this.name=="aircraft_kills_03")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[7];
		}
		else if(this.name=="aircraft_kills_04")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[7];
		}
		else if(this.name=="aircraft_kills_05")
		{
		achievement_amount=1000;
		stat_amount = Stuff.mg_player_array[7];
		}	
		else if(this.name=="boss_kills_01")
		{
		achievement_amount=10;
		stat_amount = Stuff.mg_player_array[9];
		}
		else if(this.name=="boss_kills_02")
		{
		achievement_amount=30;
		stat_amount = Stuff.mg_player_array[9];
		}
		else if(this.name=="boss_kills_03")
		{
		achievement_amount=100;
		stat_amount = Stuff.mg_player_array[9];
		}
		else if(this.name=="boss_kills_04")
		{
		achievement_amount=250;
		stat_amount = Stuff.mg_player_array[9];
		}
		else if(this.name=="boss_kills_05")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[9];
		}		
		else if(this.name=="headshots_01")
		{
		achievement_amount=20;
		stat_amount = Stuff.mg_player_array[3];
		}
		else if(this.name=="headshots_02")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[3];
		}
		else if(this.name=="headshots_03")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[3];
		}
		else if(this.name=="headshots_04")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[3];
		}
		else if(this.name=="headshots_05")
		{
		achievement_amount=1000;
		stat_amount = Stuff.mg_player_array[3];
		}	
		else if(this.name=="medkit_01")
		{
		achievement_amount=5;
		stat_amount = Stuff.mg_player_array[14];
		}
		else if(this.name=="medkit_02")
		{
		achievement_amount=15;
		stat_amount = Stuff.mg_player_array[14];
		}
		else if(this.name=="medkit_03")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[14];
		}
		else if(this.name=="medkit_04")
		{
		achievement_amount=150;
		stat_amount = Stuff.mg_player_array[14];
		}
		else if(this.name=="medkit_05")
		{
		achievement_amount=300;
		stat_amount = Stuff.mg_player_array[14];
		}
		else if(this.name=="missions_played_01")
		{
		achievement_amount=10;
		stat_amount = Stuff.mg_player_array[12];
		}
		else if(this.name=="missions_played_02")
		{
		achievement_amount=25;
		stat_amount = Stuff.mg_player_array[12];
		}
		else if(this.name=="missions_played_03")
		{
		achievement_amount=100;
		stat_amount = Stuff.mg_player_array[12];
		}
		else if(this.name=="missions_played_04")
		{
		achievement_amount=250;
		stat_amount = Stuff.mg_player_array[12];
		}
		else if(this.name=="missions_played_05")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[12];
		}
		else if(this.name=="sniper_kills_01")
		{
		achievement_amount=20;
		stat_amount = Stuff.mg_player_array[5];
		}
		else if(this.name=="sniper_kills_02")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[5];
		}
		else if(this.name=="sniper_kills_03")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[5];
		}
		else if(this.name=="sniper_kills_04")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[5];
		}
		else if(this.name=="sniper_kills_05")
		{
		achievement_amount=1000;
		stat_amount = Stuff.mg_player_array[5];
		}	
		else if(this.name=="soldier_kills_01")
		{
		achievement_amount=20;
		stat_amount = Stuff.mg_player_array[4];
		}
		else if(this.name=="soldier_kills_02")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[4];
		}
		else if(this.name=="soldier_kills_03")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[4];
		}
		else if(this.name=="soldier_kills_04")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[4];
		}
		else if(this.name=="soldier_kills_05")
		{
		achievement_amount=1000;
		stat_amount = Stuff.mg_player_array[4];
		}
		else if(this.name=="successful_missions_01")
		{
		achievement_amount=10;
		stat_amount = Stuff.mg_player_array[16];
		}
		else if(this.name=="successful_missions_02")
		{
		achievement_amount=25;
		stat_amount = Stuff.mg_player_array[16];
		}
		else if(this.name=="successful_missions_03")
		{
		achievement_amount=100;
		stat_amount = Stuff.mg_player_array[16];
		}
		else if(this.name=="successful_missions_04")
		{
		achievement_amount=250;
		stat_amount = Stuff.mg_player_array[16];
		}
		else if(this.name=="successful_missions_05")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[16];
		}	
		else if(this.name=="tank_kills_01")
		{
		achievement_amount=20;
		stat_amount = Stuff.mg_player_array[6];
		}
		else if(this.name=="tank_kills_02")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[6];
		}
		else if(this.name=="tank_kills_03")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[6];
		}
		else if(this.name=="tank_kills_04")
		{
		achievement_amount=500;
		stat_amount = Stuff.mg_player_array[6];
		}
		else if(this.name=="tank_kills_05")
		{
		achievement_amount=1000;
		stat_amount = Stuff.mg_player_array[6];
		}
		else if(this.name=="total_kills_01")
		{
		achievement_amount=50;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_02")
		{
		achievement_amount=200;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_03")
		{
		achievement_amount=700;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_04")
		{
		achievement_amount=2000;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_05")
		{
		achievement_amount=5000;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_06")
		{
		achievement_amount=15000;
		stat_amount = Stuff.mg_player_array[2];
		}
		else if(this.name=="total_kills_07")
		{
		achievement_amount=50000;
		stat_amount = Stuff.mg_player_array[2];
		}
		
		// If the name matches no branch, both amounts keep their serialized values; left at the
		// default 0, the test in CalcPercent is 0 >= 0 and the object shows 100%.
		CalcPercent();		//call the function below			
	}

   /// <summary>
   /// Uses float division, so partial progress keeps its fraction: stat 7 against target 15 gives
   /// 46.67. A stat at or above the target skips the division, so a zero target with a non-negative
   /// stat never reaches it.
   /// </summary>
   public new void CalcPercent()
   {
   		if(stat_amount >= achievement_amount)
		{
		// On this branch percent is not written, so the field keeps whatever value it had before.
		HundredPercent();
		}
		else
		{
		percent = ((stat_amount/achievement_amount)*100);	  //caluclate the percent
		// Flooring keeps the label from showing 100% early: 46.67 shows as 46%, and 99.9 shows as
		// 99%.
		label_percent.text = string.Empty + Mathf.Floor(percent) + "%";  //display rounded down to the floor
		}
		
   }
   
	/// <summary>
	/// Full progress is shown by scaling: the grey background collapses to zero width and height,
	/// and the blue one is set to 800 by 100 local units.
	/// </summary>
	public new void HundredPercent()
	{
	background_grey.transform.localScale = new Vector3(0, 0, 1);
	background_blue.transform.localScale = new Vector3(800, 100, 1);
	label_percent.text = "100%";
	}
		
   
}
