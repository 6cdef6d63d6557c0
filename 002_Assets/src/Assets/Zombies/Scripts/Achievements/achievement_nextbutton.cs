using UnityEngine;

/// <summary>
/// Saves, recomputes player_level from entry 0 of Stuff.mg_player_array, then loads the war map.
/// </summary>
public class achievement_nextbutton : MonoBehaviour {
	
	
	public int current_level;
	public UILabel label_text;
	
	public void Awake()
   	{	
		//call the objects
		label_text = (UILabel)transform.Find("Label").GetComponent(typeof(UILabel));

	}

	// everytime the button is clicked does a function
	public new void OnClick()
    {
		ButtonPushed();  //call the function
	}	

	public new void Update()
	{
	}
	
	
	// menu button
	public new void ButtonPushed()
    {
		// This save runs before player_level is recomputed below, so it stores the level as it was
		// on entry.
		MasterSave.Save();
		label_text.text = "Loading"; //label_text set
		
		//set level up stuff
		current_level = Stuff.player_level;
		
		    //sets level based on kills
			if(Stuff.mg_player_array[0] < 100){
			Stuff.player_level = 1;
			}
			else if(Stuff.mg_player_array[0] >= 100 && Stuff.mg_player_array[0] < 1000){
			Stuff.player_level = 2;
			}
			else if(Stuff.mg_player_array[0] >= 1000 && Stuff.mg_player_array[0] < 2000){
			Stuff.player_level = 3;
			}
			else if(Stuff.mg_player_array[0] >= 2000 && Stuff.mg_player_array[0] < 3500){
			Stuff.player_level = 4;
			}
			else if(Stuff.mg_player_array[0] >= 3500 && Stuff.mg_player_array[0] < 5500){
			Stuff.player_level = 5;
			}
			else if(Stuff.mg_player_array[0] >= 5500 && Stuff.mg_player_array[0] < 8000){
			Stuff.player_level = 6;
			}
			else if(Stuff.mg_player_array[0] >= 8000 && Stuff.mg_player_array[0] < 11000){
			Stuff.player_level = 7;
			}
			else if(Stuff.mg_player_array[0] >= 11000 && Stuff.mg_player_array[0] < 15000){
			Stuff.player_level = 8;
			}
			else if(Stuff.mg_player_array[0] >= 15000 && Stuff.mg_player_array[0] < 20000){
			Stuff.player_level = 9;
			}
			else if(Stuff.mg_player_array[0] >= 20000 && Stuff.mg_player_array[0] < 27000){
			Stuff.player_level = 10;
			}
			else if(Stuff.mg_player_array[0] >= 27000 && Stuff.mg_player_array[0] < 36000){
			Stuff.player_level = 11;
			}
			else if(Stuff.mg_player_array[0] >= 36000 && Stuff.mg_player_array[0] < 48000){
			Stuff.player_level = 12;
			}
			else if(Stuff.mg_player_array[0] >= 48000 && Stuff.mg_player_array[0] < 63000){
			Stuff.player_level = 13;
			}
			else if(Stuff.mg_player_array[0] >= 63000 && Stuff.mg_player_array[0] < 83000){
			Stuff.player_level = 14;
			}
			else if(Stuff.mg_player_array[0] >= 83000 && Stuff.mg_player_array[0] < 108000){
			Stuff.player_level = 15;
			}
			else if(Stuff.mg_player_array[0] >= 108000 && Stuff.mg_player_array[0] < 138000){
			Stuff.player_level = 16;
			}
			else if(Stuff.mg_player_array[0] >= 138000 && Stuff.mg_player_array[0] < 178000){
			Stuff.player_level = 17;
			}
			else if(Stuff.mg_player_array[0] >= 178000 && Stuff.mg_player_array[0] < 228000){
			Stuff.player_level = 18;
			}
			else if(Stuff.mg_player_array[0] >= 228000 && Stuff.mg_player_array[0] < 298000){
			Stuff.player_level = 19;
			}
			else if(Stuff.mg_player_array[0] >= 298000 && Stuff.mg_player_array[0] < 400000){
			Stuff.player_level = 20;
			}
			else if(Stuff.mg_player_array[0] >= 400000 && Stuff.mg_player_array[0] < 525000){
			Stuff.player_level = 21;
			}
			else if(Stuff.mg_player_array[0] >= 525000 && Stuff.mg_player_array[0] < 675000){
			Stuff.player_level = 22;
			}
			else if(Stuff.mg_player_array[0] >= 675000 && Stuff.mg_player_array[0] < 850000){
			Stuff.player_level = 23;
			}
			else if(Stuff.mg_player_array[0] >= 850000 && Stuff.mg_player_array[0] < 1050000){
			Stuff.player_level = 24;
			}
			else if(Stuff.mg_player_array[0] >= 1050000 && Stuff.mg_player_array[0] < 1300000){
			Stuff.player_level = 25;
			}
			else if(Stuff.mg_player_array[0] >= 1300000 && Stuff.mg_player_array[0] < 1600000){
			Stuff.player_level = 26;
			}
			else if(Stuff.mg_player_array[0] >= 1600000 && Stuff.mg_player_array[0] < 2000000){
			Stuff.player_level = 27;
			}
			else if(Stuff.mg_player_array[0] >= 2000000 && Stuff.mg_player_array[0] < 2500000){
			Stuff.player_level = 28;
			}
			else if(Stuff.mg_player_array[0] >= 2500000 && Stuff.mg_player_array[0] < 3200000){
			Stuff.player_level = 29;
			}
			else if(Stuff.mg_player_array[0] >= 3200000 && Stuff.mg_player_array[0] < 4200000){
			Stuff.player_level = 30;
			}
			else if(Stuff.mg_player_array[0] >= 4200000){
			Stuff.player_level = 31;
			}
	


		
		//if players level is higher than current_level
		if(Stuff.player_level>current_level){
		Stuff.is_levelup=true;
		Application.LoadLevel("war_map");
		}
		else
		{
		Application.LoadLevel("war_map"); //load the war room	
		}


	}
}
