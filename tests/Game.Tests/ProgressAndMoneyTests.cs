/*
 * Checks the XP box, the stats and achievements screen, the level-up path from achievements to the
 * war map, and the money and gold labels against their copies. Values go into Stuff's arrays in
 * stored form before a scene is built. The tests then assert what the labels, slider and Stuff
 * read after steps. Stored values are written as the test's own arithmetic, and each assertion
 * shows what that value should read back as.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J7 progress, stats and achievements; J8 money and gold labels
public class ProgressAndMoneyTests : GameTest
{

	[Fact]
	public void XpBoxShowsLevelXpAndProgress()
	{
		// (1500 + 1287) * 3 is expected to read as 1500 XP, level 3 and a half-full bar.
		Stuff.equip[1] = (1500 + 1287) * 3;
		GameObject box = null;
		Host.Scene("war_map", () =>
		{
			Add<UILabel>("Anchor/xp_box/Label_level"); Add<UILabel>("Anchor/xp_box/Label_xp");
			Host.Create("Anchor/xp_box/Progress_Bar", typeof(UISlider));
			box = Host.Create("Anchor/xp_box", typeof(xp_check));
			box.GetComponent<xp_check>().max_star = Host.Create("Anchor/xp_box/max_star");
		});
		Host.Step();
		Assert.Equal(3, Stuff.player_level);
		Assert.Equal(": 3", Text("Anchor/xp_box/Label_level"));
		Assert.Equal("XP: 1500", Text("Anchor/xp_box/Label_xp"));
		Assert.Equal(0.5f, box.GetComponent<xp_check>().slider.sliderValue, 3);

		Stuff.equip[1] = (4200000 + 1287) * 3;  // a code restore brings the top level
		Stuff.code_restore_done = true;
		Host.Step();
		// The restore flag is cleared once handled; at level 31 the level label is empty and
		// max_star shows.
		Assert.False(Stuff.code_restore_done);
		Assert.Equal(31, Stuff.player_level);
		Assert.Equal("", Text("Anchor/xp_box/Label_level"));
		Assert.True(box.transform.Find("max_star").gameObject.activeSelf);

		// A stored 0 would read as -1287 XP; the label shows XP: 0 instead.
		Stuff.equip[1] = 0;  // checked again every 0.5 s; no negative XP
		Host.Run(0.5f);
		Assert.Equal("XP: 0", Text("Anchor/xp_box/Label_xp"));
		NoExceptions();
	}

	[Fact]
	public void StatsScreenShowsStatsAndAchievements()
	{
		Stuff.equip[55] = 60 * 17 + 48;  // 60 kills
		Stuff.equip[56] = 7 * 23 + 19;   // 7 headshots
		Stuff.mg_player_array[0] = 50000;
		const string root = Window + "Panel_stats/";
		var signs = new GameObject[4];
		Host.Scene("war_map", () =>
		{
			Host.Create("UI_Root/stats_switch", typeof(switch_stats_items));
			Host.Create(root + "button_stats/Background"); Host.Create(root + "button_achievements/Background");
			Host.Create(root + "UIPanel_stats", typeof(stat_updater));
			var stats = Get<stat_updater>(root + "UIPanel_stats");
			// Each UILabel field of stat_updater gets a label named after the field, so
			// total_kills and headshots can be read by path.
			foreach (var f in typeof(stat_updater).GetFields().Where(f => f.FieldType == typeof(UILabel)))
				f.SetValue(stats, Add<UILabel>(root + "UIPanel_stats/" + f.Name));
			foreach (string name in new[] { "total_kills_01", "total_kills_03" })
			{
				string a = root + "UIPanel_achievements/" + name;
				Host.Create(a + "/Background_blue"); Host.Create(a + "/Background_grey"); Add<UILabel>(a + "/Label_percent");
				Host.Create(a, typeof(achievement_list));
			}
			Host.Create(root + "date", typeof(UILabel), typeof(show_date));
			Host.Create(root + "button_missionlog", typeof(return_to_missionlog));
			var locked = Host.Create(root + "locked").AddComponent<turn_off_locked_sign>();
			for (int i = 0; i < 4; i++) signs[i] = Host.Create(root + "lock_" + i);
			locked.sign1 = signs[0]; locked.sign2 = signs[1]; locked.sign3 = signs[2]; locked.sign4 = signs[3];
		});
		Host.Step();
		// After one step the locked signs are off, the date is today's in MM/dd/yyyy, and the
		// stats panel is gone until its tab is chosen.
		Assert.All(signs, s => Assert.False(s.activeSelf));
		Assert.Equal(System.DateTime.Now.ToString("MM/dd/yyyy"), Text(root + "date"));
		Assert.Null(GameObject.Find(root + "UIPanel_stats"));

		Stuff.current_button = "button_stats"; Stuff.switched_button = true;  // the stats tab
		Host.Run(0.5f);
		Assert.Equal("60", Text(root + "UIPanel_stats/total_kills"));
		Assert.Equal("7", Text(root + "UIPanel_stats/headshots"));
		Assert.Equal(80f, GameObject.Find(root + "button_stats/Background").transform.localScale.y);

		Stuff.current_button = "button_achievements"; Stuff.switched_button = true;  // the achievements tab
		Host.Step(2);
		Assert.Null(GameObject.Find(root + "UIPanel_stats"));
		// total_kills_01 is full, at 100% and 800 wide, while total_kills_03 shows 8%.
		Assert.Equal("100%", Text(root + "UIPanel_achievements/total_kills_01/Label_percent"));
		Assert.Equal(new Vector3(800, 100, 1), GameObject.Find(root + "UIPanel_achievements/total_kills_01/Background_blue").transform.localScale);
		Assert.Equal("8%", Text(root + "UIPanel_achievements/total_kills_03/Label_percent"));

		Host.Click(GameObject.Find(root + "button_missionlog"));
		Host.Step();
		Assert.Null(GameObject.Find(root + "UIPanel_achievements"));
		Assert.False(Stuff.check_missions);
		NoExceptions();
	}

	[Fact]
	public void NextButtonAfterEnoughXpRaisesLevelUpSavesAndLoadsWarMap()
	{
		Stuff.player_level = 2;
		Stuff.mg_player_array[0] = 1500;
		// war_map's objects are set up on load, with markers for levels 2 to 20; after level-up
		// only level_3 is expected to stay.
		Host.OnLoad("war_map", () =>
		{
			for (int i = 2; i < 21; i++) Host.Create("Root/Camera/Anchor/Panel/level_" + i);
			Add<UILabel>("Root/Camera/Anchor/Panel/Label_level");
			Host.Create("Root/Camera/Anchor/Panel", typeof(level_up_updater));
			Host.Create("Root/Camera/Anchor/Panel/button_next", typeof(level_up_nextbutton));
		});
		Host.Scene("achievements", () => { Add<UILabel>("button_next/Label"); Host.Create("button_next", typeof(achievement_nextbutton)); });
		Host.Step();
		// With 1500 XP at level 2, a click shows Loading, sets is_levelup and saves the data
		// string before war_map loads and reads Level 3.
		Host.Click(GameObject.Find("button_next"));
		Assert.Equal("Loading", Text("button_next/Label"));
		Assert.True(Stuff.is_levelup);
		Assert.StartsWith("mg_player_array=1500,", PlayerPrefs.GetString("data"));
		Host.Step(2);
		Assert.Equal("war_map", Application.loadedLevelName);
		Assert.Equal("Level 3", Text("Root/Camera/Anchor/Panel/Label_level"));
		Assert.NotNull(GameObject.Find("Root/Camera/Anchor/Panel/level_3"));
		Assert.Null(GameObject.Find("Root/Camera/Anchor/Panel/level_2"));

		Host.Click(GameObject.Find("Root/Camera/Anchor/Panel/button_next"));
		Host.Step();
		Assert.Equal(new[] { "achievements", "war_map", "war_map" }, Host.LevelsLoaded);
		NoExceptions();
	}

	[Fact]
	public void MoneyAndGoldShownWhenTheyAgreeWithTheirCopies()
	{
		SetMoney(5000);
		SetGold(40);
		Host.Scene("war_map", () => { Host.Create("money", typeof(UILabel), typeof(display_error18)); Host.Create("gold", typeof(UILabel), typeof(display_hex128)); });
		Host.Step();
		Assert.Equal("5000", Text("money"));
		Assert.Equal("40", Text("gold"));

		// Changed alone, money is blank for one step, money and gold come back as 5000 and 40, and
		// the labels show again a step later.
		Stuff.mg_player_array[10] = 999999;  // changed alone: blanked, then put back from the copies
		Stuff.mg_player_array[11] = 999999;
		Host.Step();
		Assert.Equal("", Text("money"));
		MoneyIs(5000);
		GoldIs(40);
		Host.Step();
		Assert.Equal("5000", Text("money"));
		Assert.Equal("40", Text("gold"));
	}

	[Fact]
	public void MoneyWhoseCopiesDisagreeBecomesZero()
	{
		SetMoney(5000);
		// After two steps the disagreeing copy leaves money at 0 and the label blank.
		Stuff.mg_bin_array[5] = 9000 * 7 + 15987;
		Host.Scene("war_map", () => Host.Create("money", typeof(UILabel), typeof(display_error18)));
		Host.Step(2);
		Assert.Equal(0, Stuff.mg_player_array[10]);
		Assert.Equal("", Text("money"));
	}
}
