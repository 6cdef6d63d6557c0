/*
 * Drives the rewarded-video panel. Every 0.5 s it shows either the video-available group or an
 * offline or no-video message. Once Stuff.vungle_step reaches 2 after an ad was started, it picks
 * and grants a prize. SelectPrize chooses equipment, one gold bar or money, using the day of year
 * kept in Stuff.equip[0], so the first reward of a new day is always equipment. AwardPrize writes
 * the reward into Stuff's arrays, shows its icon and amount, brings the panel on screen, plays
 * this object's audio and sets vungle_step to 4.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Video_control : MonoBehaviour
{

	public GameObject video_ad_panel;
	public GameObject group_ON;
	public GameObject group_OFF;

	public int random_selected_item;
	public int selected_tier;
	public int equip_select;
	public UISprite equip_sprite;
	public UISprite currency_sprite;
	public UILabel amount_label;
	public int amount_reward;
	public GameObject equip_sprite_obj;
	public GameObject currency_sprite_obj;
	public UILabel no_video_descrip;
	public int day_of_year;
	public int memory;
	public int memory_money;
	public string network_on;

	public virtual void Start()
	{
		Debug.Log("Video_control Start");
		day_of_year = DateTime.Now.DayOfYear;
		// Stuff.equip[0] holds the day of year of the last reward; SelectPrize compares it with
		// today and writes today back.
		Stuff.current_day_of_year = Stuff.equip[0];
		InvokeRepeating("CheckForVideo", 0.1f, 0.5f);
	}
	
	public virtual void CheckForVideo()
	{
		// The reachability enum is turned into its name; only NotReachable shows the offline
		// message and skips the ad check.
		network_on = "" + Application.internetReachability;
		if (network_on == "NotReachable")
		{
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
			return;
		}
		if (Stuff.is_videoAd_ready)
		{
			group_ON.SetActive(true);
			group_OFF.SetActive(false);
		}
		else
		{
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
		}
		return;
	}
	
	public virtual void Update()
	{
		// video_ad_started is cleared first, so each started ad grants the prize once.
		if (Stuff.vungle_step == 2 && Stuff.video_ad_started)
		{
			Stuff.video_ad_started = false;
			SelectPrize();
		}
		return;
	}
	
	public virtual void SelectPrize()
	{
		Stuff.vungle_step = 3;
		if (Stuff.current_day_of_year != day_of_year)
		{
			random_selected_item = 0;
			Stuff.current_day_of_year = day_of_year;
			Stuff.ad_view_count = 1;
		}
		else
		{
			// More views in a session widen the range and lower the odds of 0 (equipment) and 1
			// (gold). With 0 session views the pick is 0..3; with 3 it is 0..9. Values 2 and above
			// give money. session_video_views wraps to 0 after 3.
			random_selected_item = UnityEngine.Random.Range(0, 4 + Stuff.session_video_views * 2);
			Stuff.ad_view_count++;
		}
		Stuff.session_video_views++;
		if (Stuff.session_video_views > 3)
		{
			Stuff.session_video_views = 0;
		}
		AwardPrize();
		Stuff.equip[0] = day_of_year;
		return;
	}
	
	public virtual void AwardPrize()
	{
		if (random_selected_item == 0)
		{
			// Tier 0 (one chance in four) picks from items 5..7 unless videoad_provider is 2;
			// otherwise the pick is from items 0..4.
			selected_tier = UnityEngine.Random.Range(0, 4);
			if (selected_tier == 0 && Stuff.videoad_provider != 2)
			{
				equip_select = UnityEngine.Random.Range(5, 8);
			}
			else
			{
				equip_select = UnityEngine.Random.Range(0, 5);
			}
			equip_sprite_obj.SetActive(true);
			currency_sprite_obj.SetActive(false);
			amount_label.text = string.Empty;
			int _switch435 = equip_select;
			switch (_switch435)
			{
				case 0:
				{
					// Each item increments its count in one equip slot and stores count times a
					// fixed factor in a second slot, e.g. equip[3] going from 2 to 3 sets
					// equip[23] to 69.
					Stuff.equip[3] = (Stuff.equip[3] + 1);
					Stuff.equip[23] = (Stuff.equip[3] * 23);
					equip_sprite.spriteName = "equ1";
					equip_sprite_obj.transform.localScale = new Vector2(330, 194) * 0.8f;
					break;
				}
				case 1:
				{
					Stuff.equip[4] = (Stuff.equip[4] + 1);
					Stuff.equip[24] = (Stuff.equip[4] * 24);
					equip_sprite.spriteName = "equ2";
					equip_sprite_obj.transform.localScale = new Vector2(103, 256) * 0.8f;
					break;
				}
				case 2:
				{
					Stuff.equip[5] = (Stuff.equip[5] + 1);
					Stuff.equip[25] = (Stuff.equip[5] * 25);
					equip_sprite.spriteName = "equ3";
					equip_sprite_obj.transform.localScale = new Vector2(172, 275) * 0.8f;
					break;
				}
				case 3:
				{
					Stuff.equip[7] = (Stuff.equip[7] + 1);
					Stuff.equip[27] = (Stuff.equip[7] * 27);
					equip_sprite.spriteName = "equ5";
					equip_sprite_obj.transform.localScale = new Vector2(284, 165) * 0.8f;
					break;
				}
				case 4:
				{
					Stuff.equip[9] = (Stuff.equip[9] + 1);
					Stuff.equip[29] = (Stuff.equip[9] * 29);
					equip_sprite.spriteName = "equ7";
					equip_sprite_obj.transform.localScale = new Vector2(216, 318) * 0.8f;
					break;
				}
				case 5:
				{
					Stuff.equip[6] = (Stuff.equip[6] + 1);
					Stuff.equip[26] = (Stuff.equip[6] * 26);
					equip_sprite.spriteName = "equ4";
					equip_sprite_obj.transform.localScale = new Vector2(356, 158) * 0.8f;
					break;
				}
				case 6:
				{
					Stuff.equip[10] = (Stuff.equip[10] + 1);
					Stuff.equip[30] = (Stuff.equip[10] * 30);
					equip_sprite.spriteName = "equ8";
					equip_sprite_obj.transform.localScale = new Vector2(216, 318) * 0.8f;
					break;
				}
				case 7:
				{
					Stuff.equip[8] = (Stuff.equip[8] + 1);
					Stuff.equip[28] = (Stuff.equip[8] * 28);
					equip_sprite.spriteName = "equ6";
					equip_sprite_obj.transform.localScale = new Vector2(387, 138) * 0.8f;
					break;
				}
			}
		}
		else
		{
			if (random_selected_item == 1)
			{
				equip_sprite_obj.SetActive(false);
				currency_sprite_obj.SetActive(true);
				currency_sprite.spriteName = "gold_bars_icon_A";
				amount_reward = (int)1;
				if (amount_reward > 1)
				{
					amount_reward = (int)1;
				}
				amount_label.text = string.Empty + amount_reward;
				memory = Stuff.mg_bin_array[7];
				// memory keeps the old bin[7] because bin[10] is rebuilt from it after bin[7] is
				// overwritten. The player value is (bin[10] - 2763) / 13 plus the reward, e.g. a
				// bin[10] of 2802 gives 3 + 1 = 4, and bin[7] becomes (3 + 1 + 1457) * 6 = 8766.
				Stuff.mg_player_array[11] = (((((Stuff.mg_bin_array[10] - 2763) / 13) + amount_reward) + 0));
				Stuff.mg_bin_array[7] = (((((Stuff.mg_bin_array[10] - 2763) / 13) + amount_reward) + 1457) * 6);
				Stuff.mg_bin_array[10] = ((((memory / 6) - 1457) + amount_reward) * 13) + 2763;
			}
			else
			{
				equip_sprite_obj.SetActive(false);
				currency_sprite_obj.SetActive(true);
				currency_sprite.spriteName = "money_icon_A";
				// Money is 10 times a random int in [level*4, level*6), clamped to 75..2000. For
				// example, level 5 gives 200..290, while level 1 gives 40 or 50, which is raised
				// to 75.
				amount_reward = ((int)(10 * UnityEngine.Random.Range(Stuff.player_level * 4, Stuff.player_level * 6)));
				if (amount_reward > 2000)
				{
					amount_reward = (int)(2000);
				}
				if (amount_reward < 75)
				{
					amount_reward = (int)(75);
				}
				amount_label.text = string.Empty + amount_reward;
				// Uses the same two-slot update as gold, with bin[4] and bin[5] and their own
				// constants.
				memory_money = Stuff.mg_bin_array[4];
				Stuff.mg_player_array[10] = (((((Stuff.mg_bin_array[5] - 15987) / 7) + amount_reward) + 0));
				Stuff.mg_bin_array[4] = (((((Stuff.mg_bin_array[5] - 15987) / 7) + amount_reward) + 1283) * 9);
				Stuff.mg_bin_array[5] = ((((memory_money / 9) - 1283) + amount_reward) * 7) + 15987;
			}
		}
		// Shows the reward panel; vungle_step 4 marks the prize as granted.
		video_ad_panel.transform.localPosition = new Vector3(0, 0, -45);
		audio.Play();
		Stuff.vungle_step = 4;
		return;
	}
	public virtual void Main()
	{
	}
	
}
