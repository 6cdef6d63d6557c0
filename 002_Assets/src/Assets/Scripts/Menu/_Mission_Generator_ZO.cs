/*
 * Rolls a fresh set of seven missions in Start and stores each setting in parallel public arrays,
 * where index i is the location. Each mission gets a random type and a difficulty of 1 to 3. Its
 * level comes from Stuff.player_level. Rewards, zombie numbers, time and the recommended weapon
 * are then scaled from that level and difficulty, most of them held inside clamps.
 */
using UnityEngine;

// The war map's mission generator (object MISSION_GENERATOR): offers one mission for each of the 7 locations,
// made from the player's level, for Mission_Selector_Infinite_ZO to label and load.
[System.Serializable]
public class _Mission_Generator_ZO : MonoBehaviour
{
	/// <summary>
	/// Every array has 7 slots, one per location, and Start writes all of them at the same index i.
	/// </summary>
	public string[] type_mission = new string[7];
	public string[] decription_mission_all = new string[7];
	public int[] mission_level = new int[7];
	public int[] mission_difficulty = new int[7];
	public int[] xp_reward_mission = new int[7];
	public int[] cash_reward_mission = new int[7];
	public int[] zombie_prespawn_amount = new int[7];
	public int[] zombie_onscreen_mission = new int[7];
	public int[] zombie_angry_ratio = new int[7];
	public int[] zombie_speed_type = new int[7];
	public string[] zombie_1_mission = new string[7];
	public string[] zombie_2_mission = new string[7];
	public string[] zombie_3_mission = new string[7];
	public string[] zombie_4_mission = new string[7];
	public string[] zombie_5_mission = new string[7];
	public string[] zombie_6_mission = new string[7];
	public int[] zombie_1_color = new int[7];
	public int[] zombie_2_color = new int[7];
	public int[] zombie_3_color = new int[7];
	public int[] zombie_4_color = new int[7];
	public int[] zombie_5_color = new int[7];
	public int[] zombie_6_color = new int[7];
	public int[] total_enemies_mission = new int[7];
	public float[] time_mission = new float[7];
	public int[] recommended_weapon = new int[7];
	public int[] gather_item_amount = new int[7];
	public int[] soldier_rescue_amount = new int[7];
	public int[] defend_target_health = new int[7];
	public int[] sniper_target_distance = new int[7];

	// mission types and the text that tells their objective
	private string[] types = { "ATTACK", "SURVIVE", "GATHER", "RESCUE", "DEFEND", "SNIPER" };
	/// <summary>
	/// Indexed like types, so the type index that Start draws also picks the objective tip key.
	/// </summary>
	private string[] objective_text = { "TIP_ATTACK_0", "TIP_SURVIVE_0", "TIP_GATHER_0", "TIP_RESCUE_0", "SUBTITLE_OBJECTIVE_DEFEND", "TIP_SNIPER_0" };
	// the Resources prefabs Zombie_Spawn loads, from the weakest; the bosses come from Stuff.boss_prefab
	private string[] zombies = { "zombie_00_female_casual", "zombie_01_female_office", "zombie_02_old_man", "zombie_03_female_sport", "zombie_04_male_black", "zombie_05_female_sport_brown", "zombie_06_male_casual", "zombie_07_police", "zombie_08_male_fat", "zombie_09_soldier_A", "zombie_10_soldier_A_armor", "zombie_11_soldier_big", "zombie_12_soldier_big_bomber", "zombie_13_ghoul", "zombie_14_ghoul_fire", "zombie_15_ghoul_firetoss", "zombie_16_puker_female_sport", "zombie_17_puker_old_man", "zombie_18_puker_female_brown", "zombie_19_puker_male_black", "zombie_20_dog_A", "zombie_21_dog_B", "zombie_22_dog_C", "zombie_26_puker_armor", "zombie_27_puker_male_fat", "zombie_28_puker_soldier_big" };

	// after every Awake (xp_check sets Stuff.player_level there), before the map icons label themselves
	public virtual void Start()
	{
		// These hold the six field arrays themselves, not copies, so writing zombie_mission[z][i]
		// fills that zombie field's slot i.
		string[][] zombie_mission = { zombie_1_mission, zombie_2_mission, zombie_3_mission, zombie_4_mission, zombie_5_mission, zombie_6_mission };
		int[][] zombie_color = { zombie_1_color, zombie_2_color, zombie_3_color, zombie_4_color, zombie_5_color, zombie_6_color };
		for (int i = 0; i < 7; i++)
		{
			int type = Random.Range(0, types.Length);
			// The int overload of Random.Range excludes its top, so difficulty is 1, 2 or 3.
			int difficulty = Random.Range(1, 4);
			// Difficulty 1, 2 or 3 gives the player's level minus 1, equal to it or plus 1, never
			// below 1: player level 5 with difficulty 2 gives 5.
			int level = Mathf.Max(1, Stuff.player_level + difficulty - 2);
			type_mission[i] = types[type];
			mission_difficulty[i] = difficulty;
			mission_level[i] = level;
			decription_mission_all[i] = Language.Get(objective_text[type]) + "\n" + Language.Get("MISSION_DESCRIP_DIFFICULTY") + ": " + difficulty;
			// Grows with the square of the level: level 5 at difficulty 2 gives 50*25*2 = 2500.
			xp_reward_mission[i] = 50 * level * level * difficulty;
			// Level 5 at difficulty 2 draws 20 to 29, so cash is 400 to 580 in steps of 20.
			cash_reward_mission[i] = 10 * Random.Range(level * 4, level * 6) * difficulty;
			zombie_prespawn_amount[i] = Mathf.Min(1 + difficulty + level / 10, 6);
			zombie_onscreen_mission[i] = Mathf.Clamp(5 + difficulty + level / 8, 6, 10);
			zombie_angry_ratio[i] = Mathf.Min(level * 2, 50);
			// Below level 10 this is 0 or 1; from level 10 it is 1 or 2, and 2 is the cap.
			zombie_speed_type[i] = Mathf.Min(level / 10 + Random.Range(0, 2), 2);
			for (int z = 0; z < 6; z++)
			{
				// Draws from the first 7 + level/2 prefabs, weakest first, up to all 26: level 5
				// draws from the first 9.
				zombie_mission[z][i] = zombies[Random.Range(0, Mathf.Min(7 + level / 2, zombies.Length))];
				// Gives 2 with the angry ratio's percent chance. Otherwise it gives 1 with a
				// level*2 percent chance, else 0.
				zombie_color[z][i] = Random.Range(0, 100) < zombie_angry_ratio[i] ? 2 : (Random.Range(0, 100) < level * 2 ? 1 : 0);
			}
			// Level 5 at difficulty 2 gives 10 + 10 + 5 = 25.
			total_enemies_mission[i] = Mathf.Clamp(10 + difficulty * 5 + level, 8, 50);
			time_mission[i] = Mathf.Clamp(60 + difficulty * 30 + level * 2, 60, 240);
			// Integer maths: level 5 gives 1 + 10/3 = 4, while level 1 gives 1, which the clamp
			// lifts to 2.
			recommended_weapon[i] = Mathf.Clamp(1 + level * 2 / 3, 2, 22);
			gather_item_amount[i] = Mathf.Clamp(difficulty + level / 15, 1, 4);
			soldier_rescue_amount[i] = difficulty;
			defend_target_health[i] = 500;
			// 0, 1 or 2, one step for each difficulty above 1.
			sniper_target_distance[i] = difficulty - 1;
		}
	}

	public virtual void Main()
	{
	}
}
