/*
 * Checks the localization scripts and war-map start-up. Labels are wired by reflection or the
 * Scenes helpers, a frame is stepped, and texts and font names are compared before and after
 * Language switches. One music_player is carried through loads of the title, war map and camp
 * levels to check its clip, volume and fade. A war-map start with leftover mission flags checks
 * that they are cleared.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// J3 localized screens and the language switch, J4 war-map set-up and music
public class WarMapScreensTests : GameTest
{
	/// <summary>Wires every public UILabel field with a label of its own, as the Inspector would.</summary>
	static UILabel[] WireLabels(MonoBehaviour script, string root)
	{
		// Only public instance fields typed UILabel are wired. Each gets a label named after the
		// field under root, with text "?", and the labels are returned in field order.
		var fields = script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(UILabel)).ToArray();
		foreach (FieldInfo f in fields) f.SetValue(script, Scenes.Label(root + "/" + f.Name, "?"));
		return fields.Select(f => (UILabel)f.GetValue(script)).ToArray();
	}


	[Fact]
	public void MapLabelsFollowTheLanguageSwitch()
	{
		localization_map map = null;
		UILabel[] labels = null;
		Host.Scene("war_map", () =>
		{
			map = Add<localization_map>("war_map/NGUI_root");
			labels = WireLabels(map, "war_map/NGUI_root");
			Scenes.WireFonts(map);
		});
		Host.Step();
		// More than 150 labels are wired, and the font check below covers them all.
		Assert.True(labels.Length > 150);
		Assert.Equal("Store", map.sidemenu_store.text);
		Assert.Equal("Zombies Killed - Melee", map.melee_kills.text);
		Assert.Equal("Requires Level 17", map.MAP_REQUIRESLVL_17.text);
		Assert.All(labels, l => Assert.Equal("english_font", l.font.name));

		Language.SwitchLanguage(LanguageCode.KOREAN);
		Host.Step();
		// The switch alone changes nothing; the labels refresh only when the language_has_changed
		// flag is raised.
		Assert.Equal("english_font", map.sidemenu_store.font.name);   // nothing happens until the flag is raised

		// Reset to "?" so the assert below shows the refresh rewrote the text.
		map.sidemenu_store.text = "?";
		Stuff.language_has_changed = true;
		Host.Step();
		// The refresh lowers the flag, so it runs once for each raise.
		Assert.False(Stuff.language_has_changed);
		Assert.All(labels, l => Assert.Equal("korean_font", l.font.name));
		Assert.Equal(Language.Get("MAP_SIDEBAR_STORE"), map.sidemenu_store.text);
		Assert.Equal("?", map.mission_title.text);   // filled by the mission selector, not here
		NoExceptions();
	}

	[Fact]
	public void LoadingScreensTakeTheSavedLanguage()
	{
		// Switched before the scene is built, so the loading scripts start in Russian.
		Language.SwitchLanguage("RU");
		localization_missionload load = null;
		localization_tutorial tutorial = null;
		Host.Scene("mission_load", () =>
		{
			load = Add<localization_missionload>("loading");
			load.tips = Scenes.Label("loading/tips", "tip");
			load.loading = Scenes.Label("loading/loading", "");
			Scenes.WireFonts(load);
			tutorial = Add<localization_tutorial>("tutorial");
			tutorial.TUTORIAL_SKIP = Scenes.Label("tutorial/skip", "");
			tutorial.subtitles = Scenes.Label("tutorial/subtitles", "");
			Scenes.WireFonts(tutorial);
		});
		Host.Step();
		Assert.Equal("Loading...", load.loading.text);
		// The tip text is left as it was; only its font changes.
		Assert.Equal("tip", load.tips.text);
		Assert.Equal("russian_font", load.tips.font.name);
		Assert.Equal("Skip Tutorial", tutorial.TUTORIAL_SKIP.text);
		Assert.Equal("russian_font", tutorial.subtitles.font.name);
		NoExceptions();
	}

	static music_player MusicPlayer()
	{
		GameObject go = Host.Create("MusicPlayer", typeof(AudioSource), typeof(music_player), typeof(music_off));
		var player = go.GetComponent<music_player>();
		player.warmap_song = new AudioClip { name = "warmap_song", length = 60f };
		player.mission_complete_song = new AudioClip { name = "mission_complete", length = 8f };
		player.game_songs = new[] { new AudioClip { name = "game_song_1", length = 90f }, new AudioClip { name = "game_song_2", length = 90f } };
		return player;
	}

	[Fact]
	public void MusicPlayerKeepsPlayingAcrossScenes()
	{
		// The in-game assert below expects half of this setting, 0.8 × 0.5 = 0.4.
		Stuff.volume_music = 0.8f;
		music_player player = null;
		Host.Scene("title_screen", () => player = MusicPlayer());
		AudioSource audio = player.audio;
		Application.LoadLevel("war_map");
		Host.Run(0.5f);
		Assert.Equal("war_map", Application.loadedLevelName);
		Assert.True(audio.isPlaying && audio.loop);
		Assert.Equal("warmap_song", audio.clip.name);
		Assert.Equal(0.8f, audio.volume);

		Host.OnLoad("level_camp_A", () => Host.Create("NGUI_root/Camera", typeof(Camera)).AddComponent<ipad_detector_ingame>());
		Application.LoadLevel("level_camp_A");
		Host.Run(0.5f);
		// Unity's bool conversion: the same player object survived both loads.
		Assert.True(player);
		Assert.StartsWith("game_song_", audio.clip.name);
		Assert.True(audio.isPlaying);
		Assert.Equal(0.4f, audio.volume);
		// Exactly two songs were started across the three scenes.
		Assert.Equal(new[] { "warmap_song", audio.clip.name }, Host.Sounds);
		// With the default screen, the in-game camera gets size 1; at 1024 × 768 the war-map test
		// below expects 1.24.
		Assert.Equal(1f, GameObject.Find("NGUI_root/Camera").camera.orthographicSize);   // 16:9

		Stuff.mission_complete = true;
		Host.Run(0.5f);
		// The fade takes 0.4 to 0 over one second, so halfway through the volume lies strictly
		// between.
		Assert.InRange(audio.volume, 0.01f, 0.39f);   // fading over one second
		Host.Run(0.6f);
		Assert.Equal(0f, audio.volume);

		player.PlayMissionComplete();
		Assert.Equal("mission_complete", audio.clip.name);
		// The mission-complete song plays at the full setting, not the in-game half.
		Assert.Equal(0.8f, audio.volume);
		NoExceptions();
	}

	[Fact]
	public void WarMapInitClearsTheMissionLeftovers()
	{
		// A leftover slow time scale that war-map set-up must reset to 1.
		Time.timeScale = 0.3f;
		Stuff.restart_currentmission = Stuff.is_daily_mission = Stuff.video_revive = Stuff.video_mission_helper = true;
		Stuff.mission_helper_active = Stuff.video_repair_armor = Stuff.vidrepair_armor_complete = true;
		Screen.width = 1024; Screen.height = 768;   // an iPad
		// Created before the scene so the test can see war-map set-up remove it.
		Host.Create("_SuperSpawner");
		Camera gui = null;
		Host.Scene("war_map", () =>
		{
			Host.Create("war_map", typeof(warmap_init), typeof(current_mission_map));
			gui = Host.Create("NGUI_root/Camera", typeof(Camera)).camera;
			Add<ipad_detector_warmap>("NGUI_root").gui_cam = gui;
		});
		Host.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Stuff.restart_currentmission || Stuff.is_daily_mission || Stuff.video_revive || Stuff.video_mission_helper);
		Assert.False(Stuff.mission_helper_active || Stuff.video_repair_armor || Stuff.vidrepair_armor_complete);
		Assert.False(GameObject.Find("_SuperSpawner"));
		Assert.Equal(1.24f, gui.orthographicSize);
		Assert.Contains("GGManager: current_mission_map Start", Host.Log);
		NoExceptions();
	}
}
