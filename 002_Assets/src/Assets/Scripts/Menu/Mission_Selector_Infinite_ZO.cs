/*
 * Each map icon named "location_00" to "location_06" shows the type of its generated mission. When
 * clicked, it copies that mission's settings from _Mission_Generator_ZO into the shared Stuff
 * fields used to launch it. Awake resolves the UI labels and the generator by scene path.
 * Show_CurrentMission picks a font for the current language, waits 0.1 s, then writes the
 * localised mission type into the icon's label. OnClick sets the level scene and title and calls
 * MissionVariables for the icon's index. It then clamps several Stuff values into fixed ranges
 * before refreshing the mission helper panel.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class Mission_Selector_Infinite_ZO : MonoBehaviour
{

	public UILabel title;
	public UILabel description;
	public _Mission_Generator_ZO MG;
	public int selected_mission;
	public int i;
	public int mission_ID;
	public bool mission_selected;
	public UILabel label;
	public string title_target_type;
	/// <summary>
	/// Chosen per language in Show_CurrentMission; any language not listed there falls back to
	/// english_font.
	/// </summary>
	public UIFont selected_font;
	public UIFont english_font;
	public UIFont korean_font;
	public UIFont japanese_font;
	public UIFont russian_font;
	public UIFont thai_font;
	public UIFont chinese_font;
	public mission_helper_video missionhelper;
	
	public virtual void Awake()
	{
		// These paths must match the scene hierarchy; Find returns null for a missing object, and
		// the GetComponent call on it then throws.
		title = (UILabel)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission/mission_title").GetComponent("UILabel");
		description = (UILabel)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission/mission_description").GetComponent("UILabel");
		MG = (_Mission_Generator_ZO)GameObject.Find("MISSION_GENERATOR").GetComponent("_Mission_Generator_ZO");
		// The icon's own child "Label" both shows the mission type and supplies the end of the
		// title built in OnClick.
		label = (UILabel)transform.Find("Label").GetComponent("UILabel");
		missionhelper = (mission_helper_video)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission").GetComponent("mission_helper_video");
	}
	
	public virtual void Start()
	{
		StartCoroutine(Show_CurrentMission());
	}
	
	public virtual void Update()
	{
		if (Stuff.language_has_changed_mapicons)
		{
			StartCoroutine(Show_CurrentMission());
		}
		return;
	}
	
	public virtual IEnumerator Show_CurrentMission()
	{
		LanguageCode code = Language.CurrentLanguage();
		if (code == LanguageCode.Korean)
		{
			selected_font = korean_font;
		}
		else
		{
			if (code == LanguageCode.Japanese)
			{
				selected_font = japanese_font;
			}
			else
			{
				if (code == LanguageCode.Russian)
				{
					selected_font = russian_font;
				}
				else
				{
					if (code == LanguageCode.Thai)
					{
						selected_font = thai_font;
					}
					else
					{
						if (code == LanguageCode.ChineseSimplified)
						{
							selected_font = chinese_font;
						}
						else
						{
							selected_font = english_font;
						}
					}
				}
			}
		}
		label.font = selected_font;
		yield return new WaitForSeconds(0.1f);
		// The icon's GameObject name selects the generator index; a name outside location_00..06
		// leaves the label unchanged.
		switch (name)
		{
			case "location_00":
			{
				LocationMissionText(0);
				break;
			}
			case "location_01":
			{
				LocationMissionText(1);
				break;
			}
			case "location_02":
			{
				LocationMissionText(2);
				break;
			}
			case "location_03":
			{
				LocationMissionText(3);
				break;
			}
			case "location_04":
			{
				LocationMissionText(4);
				break;
			}
			case "location_05":
			{
				LocationMissionText(5);
				break;
			}
			case "location_06":
			{
				LocationMissionText(6);
				break;
			}
		}
		if (Stuff.language_has_changed_mapicons)
		{
			yield return new WaitForSeconds(1);
			Stuff.language_has_changed_mapicons = false;
		}
	}
	
	/// <summary>
	/// Maps the generator's type string to a localisation key. "RESCUE" uses the
	/// MISSIONTYPE_PROTECT key, and an unknown type leaves the previous label text in place.
	/// </summary>
	public virtual void LocationMissionText(int location_ID)
	{
		switch (MG.type_mission[location_ID])
		{
			case "ATTACK":
			{
				label.text = Language.Get("MISSIONTYPE_ATTACK");
				break;
			}
			case "SURVIVE":
			{
				label.text = Language.Get("MISSIONTYPE_SURVIVE");
				break;
			}
			case "GATHER":
			{
				label.text = Language.Get("MISSIONTYPE_GATHER");
				break;
			}
			case "RESCUE":
			{
				label.text = Language.Get("MISSIONTYPE_PROTECT");
				break;
			}
			case "DEFEND":
			{
				label.text = Language.Get("MISSIONTYPE_DEFEND");
				break;
			}
			case "SNIPER":
			{
				label.text = Language.Get("MISSIONTYPE_SNIPER");
				break;
			}
		}
		return;
	}
	
	public virtual void OnClick()
	{
		GGManager.showAD(3);
		GGManager.Log("mission select onclick");
		@mission_selected = false;
		{
			// The icon's name picks both the scene stored in Stuff.location and the generator
			// index. The title joins the localised location name with the mission type already in
			// label. An unmatched name shows an error text and leaves the previous Stuff mission
			// values untouched.
			string location_name = this.name;
			if (location_name == "location_00")
			{
				Stuff.location = "level_sewer_A";
				// The title must be set before MissionVariables, which copies title.text into
				// Stuff.mission_title.
				title.text = Language.Get("STATS_MISSIONS_SEWER") + " - " + label.text;
				MissionVariables(0);
			}
			else if (location_name == "location_01")
			{
				Stuff.location = "level_factory_B";
				title.text = Language.Get("STATS_MISSIONS_FACTORYB") + " - " + label.text;
				MissionVariables(1);
			}
			else if (location_name == "location_02")
			{
				Stuff.location = "level_factory_C";
				title.text = Language.Get("STATS_MISSIONS_FACTORYC") + " - " + label.text;
				MissionVariables(2);
			}
			else if (location_name == "location_03")
			{
				Stuff.location = "level_highway_A";
				title.text = Language.Get("STATS_MISSIONS_HIGHWAY") + " - " + label.text;
				MissionVariables(3);
			}
			else if (location_name == "location_04")
			{
				Stuff.location = "level_camp_A";
				title.text = Language.Get("STATS_MISSIONS_CAMP") + " - " + label.text;
				MissionVariables(4);
			}
			else if (location_name == "location_05")
			{
				Stuff.location = "level_city_street_A";
				title.text = Language.Get("STATS_MISSIONS_CITY") + " - " + label.text;
				MissionVariables(5);
			}
			else if (location_name == "location_06")
			{
				Stuff.location = "level_lab_A";
				title.text = Language.Get("STATS_MISSIONS_SECRETLAB") + " - " + label.text;
				MissionVariables(6);
			}
			else
			{
				title.text = "Error: no mission";
				description.text = "Error: no mission";
			}
		}
		Stuff.mission_decline_to = "panel_buttons";
		Show_RecWeapon();
		// These checks run after MissionVariables and override generator values that are out of
		// range. An ATTACK enemy count outside 8..50 becomes 20, e.g. 60 becomes 20. A SURVIVE or
		// RESCUE time outside 60..240 becomes 120.
		if (Stuff.mission_type == "ATTACK")
		{
			if (Stuff.total_enemies < 8 || Stuff.total_enemies > 50)
			{
				Stuff.total_enemies = 20;
			}
		}
		if (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE")
		{
			if (Stuff.time < 60 || Stuff.time > 240)
			{
				Stuff.time = 120;
			}
		}
		// For SNIPER missions below level 20, speed type 2 is raised to 3; other speed types are
		// kept.
		if (Stuff.mission_type == "SNIPER")
		{
			if (Stuff.mission_level < 20 && Stuff.speed_type == 2)
			{
				Stuff.speed_type = 3;
			}
		}
		// The on-screen count is clamped into 6..15 after the location 2 reduction, so a generator
		// value of 7 at location 2 becomes 5 and then 6.
		if (Stuff.zombies_onscreen < 6)
		{
			Stuff.zombies_onscreen = 6;
		}
		if (Stuff.zombies_onscreen > 15)
		{
			Stuff.zombies_onscreen = 15;
		}
		// Defend-target health always ends at 500, replacing the value MissionVariables copied
		// from the generator.
		if (Stuff.defendtarget_sethealth != 500)
		{
			Stuff.defendtarget_sethealth = 500;
		}
		// The helper panel is updated last, once all Stuff values are final.
		missionhelper.SetMissionHelper();
		return;
	}
	
	/// <summary>
	/// Copies the entry at index location_number from each generator array into Stuff. Indexes 0..6
	/// are used, so each of these arrays needs at least seven entries.
	/// </summary>
	public virtual void MissionVariables(int location_number)
	{
		Stuff.mission_title = title.text;
		description.text = MG.decription_mission_all[location_number];
		// loaded_mission receives the player's level, not the mission index.
		Stuff.loaded_mission = Stuff.player_level;
		Stuff.mission_level = MG.mission_level[location_number];
		Stuff.mission_type = MG.type_mission[location_number];
		Stuff.difficulty = MG.mission_difficulty[location_number];
		Stuff.xp_reward = MG.xp_reward_mission[location_number];
		Stuff.cash_reward = MG.cash_reward_mission[location_number];
		Stuff.zombie_prespawn_amount = MG.zombie_prespawn_amount[location_number];
		// Location 2 gets two fewer on-screen zombies than the generator specifies.
		if (location_number == 2)
		{
			Stuff.zombies_onscreen = MG.zombie_onscreen_mission[location_number] - 2;
		}
		else
		{
			Stuff.zombies_onscreen = MG.zombie_onscreen_mission[location_number];
		}
		Stuff.angry_ratio = MG.zombie_angry_ratio[location_number];
		Stuff.speed_type = MG.zombie_speed_type[location_number];
		Stuff.zombie_1 = MG.zombie_1_mission[location_number];
		Stuff.zombie_2 = MG.zombie_2_mission[location_number];
		Stuff.zombie_3 = MG.zombie_3_mission[location_number];
		Stuff.zombie_4 = MG.zombie_4_mission[location_number];
		Stuff.zombie_5 = MG.zombie_5_mission[location_number];
		Stuff.zombie_6 = MG.zombie_6_mission[location_number];
		Stuff.zombie_color_1 = MG.zombie_1_color[location_number];
		Stuff.zombie_color_2 = MG.zombie_2_color[location_number];
		Stuff.zombie_color_3 = MG.zombie_3_color[location_number];
		Stuff.zombie_color_4 = MG.zombie_4_color[location_number];
		Stuff.zombie_color_5 = MG.zombie_5_color[location_number];
		Stuff.zombie_color_6 = MG.zombie_6_color[location_number];
		Stuff.total_enemies = MG.total_enemies_mission[location_number];
		// Any fractional part of the mission time is dropped by the int cast, e.g. 90.7 becomes
		// 90.
		Stuff.time = (int)MG.time_mission[location_number];
		Stuff.recommended_weapon = MG.recommended_weapon[location_number];
		Stuff.gather_pickups_goal = MG.gather_item_amount[location_number];
		Stuff.rescue_soldier_amount = MG.soldier_rescue_amount[location_number];
		Stuff.defendtarget_sethealth = MG.defend_target_health[location_number];
		Stuff.sniper_target_distance = MG.sniper_target_distance[location_number];
		return;
	}
	
	public virtual void Show_RecWeapon()
	{
	}
	public virtual void Main()
	{
	}
	
}
