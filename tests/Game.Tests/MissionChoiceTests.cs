/*
 * Checks the war map's mission choice and the scene loads that follow it. WarMap builds the
 * mission panel, the mission generator and one selector per named map icon. Each test runs WarMap
 * inside Host.Scene and lets time pass before clicking, so the icons are labelled first. Clicking
 * an icon is expected to copy that location's generated mission into Stuff and the panel labels.
 * Accepting is expected to pass through the preloader and mission_loader and then load the level
 * named in Stuff.location.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J5 choose a mission on the war map, J6 load it
public class MissionChoiceTests : GameTest
{
	const string Panel = Window + "Panel_mission";

	/// <summary>The war map's mission panel, the generator and the given map icons, wired as the Inspector would.</summary>
	static void WarMap(params string[] icons)
	{
		Host.Create("MISSION_GENERATOR", typeof(_Mission_Generator_ZO));
		Scenes.Label(Panel + "/mission_title", "");
		Scenes.Label(Panel + "/mission_description", "");
		Host.Create(Panel + "/Button_decline_default");
		Host.Create(Panel + "/Button_accept");
		Host.Create(Panel + "/Label_weapons");
		GameObject panel = Host.Create(Panel, typeof(mission_helper_video), typeof(mission_decline_update));
		panel.GetComponent<mission_decline_update>().arrow = Host.Create(Panel + "/arrow");
		WireMissionHelper(panel.GetComponent<mission_helper_video>(), Panel + "/helper");
		foreach (string icon in icons)
		{
			Scenes.Label("locations/" + icon + "/Label", "");
			// Each icon's Label child exists before its selector is added, since the tests read
			// the mission text from that label.
			Scenes.WireFonts(Add<Mission_Selector_Infinite_ZO>("locations/" + icon));
		}
		// recheck is handed the whole locations parent, which is what relabels the icons after a
		// restored save.
		Add<recheck_locations_afterRestore>("recheck").locations = GameObject.Find("locations");
	}

	[Fact]
	public void ClickingTheHighwayShowsItsMissionAndFillsTheSettings()
	{
		Stuff.player_level = 12;
		// Icon location_03 lines up with index 3 of the generator's arrays, which the asserts
		// below read.
		Host.Scene("war_map", () => WarMap("location_00", "location_03"));
		// 0.2 s lets the generator fill its arrays and the icons write their labels.
		Host.Run(0.2f);
		var generator = Get<_Mission_Generator_ZO>("MISSION_GENERATOR");
		string shown = Text("locations/location_03/Label");
		Assert.NotEqual("", shown);

		Host.Click(GameObject.Find("locations/location_03"));
		Assert.Equal("level_highway_A", Stuff.location);
		Assert.StartsWith(Language.Get("STATS_MISSIONS_HIGHWAY") + " - " + shown, Text(Panel + "/mission_title"));
		Assert.Equal(generator.decription_mission_all[3], Text(Panel + "/mission_description"));
		Assert.Equal(generator.type_mission[3], Stuff.mission_type);
		Assert.Contains(Stuff.mission_type, new[] { "ATTACK", "SURVIVE", "GATHER", "RESCUE", "DEFEND", "SNIPER" });
		Assert.Equal(generator.mission_level[3], Stuff.mission_level);
		// The mission is random, so these asserts check bounds rather than exact values.
		Assert.InRange(Stuff.zombies_onscreen, 6, 10);
		Assert.InRange(Stuff.zombie_prespawn_amount, 0, 6);
		Assert.InRange(Stuff.total_enemies, 8, 50);
		Assert.InRange(Stuff.time, 60, 240);
		Assert.InRange(Stuff.gather_pickups_goal, 1, 4);
		Assert.Equal(500, Stuff.defendtarget_sethealth);
		Assert.Matches("^zombie_[0-9]{2}_", Stuff.zombie_6);
		Assert.StartsWith("pow", Stuff.mission_helper);

		// a restored save asks the icons to label themselves again
		generator.type_mission[3] = "SNIPER";
		Stuff.recheck_locations = true;
		Host.Run(0.2f);
		Assert.Equal(Language.Get("MISSIONTYPE_SNIPER"), Text("locations/location_03/Label"));
		NoExceptions();
	}

	[Fact]
	public void TheAcceptButtonWaitsForARealWeapon()
	{
		Host.Scene("war_map", () => WarMap("location_00"));
		// With these two codes the test expects no accept button and the weapons warning label; a
		// different code in the second slot swaps the two.
		Stuff.weapons_equipped[0] = "000";
		Stuff.weapons_equipped[1] = "12345";
		Host.Step();
		Assert.Null(GameObject.Find(Panel + "/Button_accept"));
		Assert.NotNull(GameObject.Find(Panel + "/Label_weapons"));
		Stuff.weapons_equipped[1] = "76845628";
		Host.Step();
		Assert.NotNull(GameObject.Find(Panel + "/Button_accept"));
		Assert.Null(GameObject.Find(Panel + "/Label_weapons"));
	}

	[Fact]
	public void AcceptLoadsThePreloaderWhichLoadsTheMissionAfterFiveSecondsWithATip()
	{
		Stuff.location = "level_highway_A";
		Stuff.mission_type = "SNIPER";
		// The seed makes the tip choice repeatable, though the test accepts any of the three
		// sniper tips.
		Random.seed = 4;
		Host.OnLoad("mission_loader", () =>
		{
			Host.Create("mission_loader", typeof(mission_loader_script));
			Host.Create("tip", typeof(UILabel), typeof(tip_selector));
		});
		Host.OnLoad("mission_preloader", () => Host.Create("mission_preloader", typeof(mission_preloader)));
		// _SuperSpawner survives scene loads through DontDestroyOnLoad, yet the test expects it to
		// be gone once mission_loader is up.
		Host.Scene("war_map", () => Object.DontDestroyOnLoad(Host.Create("_SuperSpawner")));
		Host.Click(Host.Create(Panel + "/Button_accept", typeof(button_mission_accept)));
		// Three steps: accept loads the preloader, which then loads mission_loader and its tip.
		Host.Step(3);
		Assert.Contains("mission_preloader", Host.LevelsLoaded);
		Assert.Equal("mission_loader", Application.loadedLevelName);
		Assert.Null(GameObject.Find("_SuperSpawner"));
		Assert.Contains(Text("tip"), new[] { "TIP_SNIPER_0", "TIP_SNIPER_1", "TIP_SNIPER_2" }.Select(Language.Get));
		// 4.9 s stays short of the five-second wait, and the next 0.2 s crosses it.
		Host.Run(4.9f);
		Assert.Equal("mission_loader", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("level_highway_A", Application.loadedLevelName);
		NoExceptions();
	}
}
