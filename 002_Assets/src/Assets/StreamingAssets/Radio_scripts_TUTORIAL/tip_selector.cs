/*
 * Fills the tip arrays with localized strings, then on Start shows one random tip in the attached
 * label. Start first draws a tier: a general tip, a reminder, or a tip for the current
 * Stuff.mission_type. It then picks a uniform random index into the chosen array. Main must run
 * before any Select_ method, because until then the arrays hold only null entries.
 */
using UnityEngine;

public class tip_selector : MonoBehaviour {

	public string[] general_tips = new string[8];
	public string[] reminders = new string[5];
	public string[] attack_tips = new string[2];
	public string[] survive_tips = new string[1];
	public string[] gather_tips = new string[2];
	public string[] rescue_tips = new string[3];
	public string[] sniper_tips = new string[3];
	public string[] boss_tips = new string[1];

	public int selection = 0;
	public int tier_selection = 0;

	public UILabel text;

	public void Awake(){
		text = this.GetComponent<UILabel>();
		Main(); //the tips, before Start picks one
		}

	public void Start () {
		// Integer Random.Range excludes its upper bound, so the tier is 0 to 3. A 0 gives a
		// general tip (1 in 4), a 1 gives a reminder (1 in 4), and a 2 or 3 gives a mission tip (1
		// in 2).
		tier_selection = Random.Range(0,4);

		if(tier_selection == 0) Select_GeneralTip();
		else if(tier_selection == 1) Select_Reminders();
		else if(tier_selection > 1) Select_MissionTip();
	}

	public void Select_GeneralTip () {
		// The index runs from 0 to Length-1. With 8 general tips, selection 5 shows
		// general_tips[5].
		selection = Random.Range(0,general_tips.Length);
		text.text = ""+general_tips[selection];
	}
	public void Select_Reminders () {
		selection = Random.Range(0,reminders.Length);
		text.text = ""+reminders[selection];
	}
	public void Select_MissionTip () {
		if(Stuff.mission_type == "ATTACK") {
		selection = Random.Range(0,attack_tips.Length);
		text.text = ""+attack_tips[selection];
		 }
		else if(Stuff.mission_type == "SURVIVE"){
		selection = Random.Range(0,survive_tips.Length);
		text.text = ""+survive_tips[selection];
		}
		else if(Stuff.mission_type == "GATHER"){
		selection = Random.Range(0,gather_tips.Length);
		text.text = ""+gather_tips[selection];
		}
		else if(Stuff.mission_type == "RESCUE") 
	        {
	        selection = Random.Range(0,rescue_tips.Length);
	        text.text = ""+rescue_tips[selection];
	        }
		else if(Stuff.mission_type == "DEFEND") Select_GeneralTip ();
		else if(Stuff.mission_type == "SNIPER") {
		selection = Random.Range(0,sniper_tips.Length);
		text.text = ""+sniper_tips[selection];
		}
		else if(Stuff.mission_type == "BOSS") {
		selection = Random.Range(0,boss_tips.Length);
		text.text = ""+boss_tips[selection];
		}


	}



	/// <summary>
	/// Writes fixed indices, so each serialized array must be at least as long as the highest index
	/// used here (general_tips 8, reminders 5, and so on). Any extra entries keep their serialized
	/// text and can still be picked.
	/// </summary>
	public void Main () {
	general_tips[0] = Language.Get("TIP_GENERAL_0");
	general_tips[1] = Language.Get("TIP_GENERAL_1");
	general_tips[2] = Language.Get("TIP_GENERAL_2");
	general_tips[3] = Language.Get("TIP_GENERAL_3");
	general_tips[4] = Language.Get("TIP_GENERAL_4");
	general_tips[5] = Language.Get("TIP_GENERAL_5");
	general_tips[6] = Language.Get("TIP_GENERAL_6");
	general_tips[7] = Language.Get("TIP_GENERAL_7");

	reminders[0] = Language.Get("TIP_REMINDER_0");
	reminders[1] = Language.Get("TIP_REMINDER_1");
	reminders[2] = Language.Get("TIP_REMINDER_2");
	reminders[3] = Language.Get("TIP_REMINDER_3");
	reminders[4] = Language.Get("TIPS_LOW_4");

	attack_tips[0] = Language.Get("TIP_ATTACK_0");
	attack_tips[1] = Language.Get("TIP_ATTACK_1");

	survive_tips[0] = Language.Get("TIP_SURVIVE_0");

	gather_tips[0] = Language.Get("TIP_GATHER_0");
	gather_tips[1] = Language.Get("TIP_GATHER_1");

	rescue_tips[0] = Language.Get("TIP_RESCUE_0");
	rescue_tips[1] = Language.Get("TIP_RESCUE_1");
	rescue_tips[2] = Language.Get("TIP_RESCUE_2");

	sniper_tips[0] = Language.Get("TIP_SNIPER_0");
	sniper_tips[1] = Language.Get("TIP_SNIPER_1");
	sniper_tips[2] = Language.Get("TIP_SNIPER_2");

	boss_tips[0] = Language.Get("TIP_BOSS_0");

	}
}
