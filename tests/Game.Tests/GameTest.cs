using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine, fresh Stuff and empty PlayerPrefs in a folder of its own.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS_DIR", prefsFolder);
		Host.Reset(typeof(Stuff));
	}

	/// <summary>A new start of the game: the engine forgets everything but what the PlayerPrefs file holds.</summary>
	protected void Restart() { Host.Reset(typeof(Stuff)); }

	protected const string Hud = "NGUI_root/Camera/Anchor/", Window = "UI_Root/Camera/Anchor/Window_Root/";
	protected static GameObject Player { get { return GameObject.Find("Player"); } }
	protected static Zombie_Count Count { get { return Get<Zombie_Count>("_SuperSpawner"); } }
	protected static string Subtitle { get { return Text(Hud + "Panel/Subtitle"); } }

	/// <summary>The object at the path (made if missing) with the other components, then a T, added; returns the T.</summary>
	protected static T Add<T>(string path, params Type[] more) where T : Component { return Host.Create(path, more.Append(typeof(T)).ToArray()).GetComponent<T>(); }
	/// <summary>The T of the object found at the path.</summary>
	protected static T Get<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }
	/// <summary>The text of the label found at the path.</summary>
	protected static string Text(string path) { return Get<UILabel>(path).text; }
	/// <summary>The HUD's object at the path below NGUI_root/Camera/Anchor/.</summary>
	protected static GameObject Ui(string path) { return GameObject.Find(Hud + path); }

	/// <summary>A mission of the type, loaded as a level: the spawner, the tagged player with its controllers and weapon camera,
	/// and INIT; `more` adds what the test needs. Runs the frame at whose end the level loads (its objects awake, none started).</summary>
	protected static void Mission(string type, Action more, string level = "level_camp_A")
	{
		Stuff.mission_type = type;
		Host.OnLoad(level, () =>
		{
			Host.Create("_SuperSpawner", typeof(spawner_global), typeof(Zombie_Count));
			Host.Create("Player", typeof(CharacterController), typeof(PlayerHealth), typeof(DemoFppCharaJS), typeof(CharacterMotor)).tag = "Player";
			Host.Create("Player/Weapon Camera", typeof(PlayerWeapons));
			Host.Create("INIT", typeof(level_INIT));
			more();
		});
		Application.LoadLevel(level);
		Host.Step();
	}

	/// <summary>A show_bank_open button at the path with the store's panels that it moves (IAP, bank, free gold, combo packs, the
	/// money and gold confirmations, the first-purchase bonus), wired as the Inspector would.</summary>
	protected static show_bank_open BankButton(string path)
	{
		var open = Add<show_bank_open>(path);
		open.IAP_panel = Host.Create(Window + "Panel_IAP").transform;
		open.bank_panel = Host.Create(Window + "Panel_bank").transform;
		open.freegold_panel = Host.Create(Window + "Panel_freegold").transform;
		open.combopack_panel = Host.Create(Window + "Panel_combopack").transform;
		open.panel_confirmation_money = Host.Create(Window + "Panel_confirm_money");
		open.panel_confirmation_gold = Host.Create(Window + "Panel_confirm_gold");
		Host.Create(Window + "Panel_firstpurch_bonus");
		return open;
	}

	/// <summary>The mission helper's sprites and label, made below the path and wired to it as the Inspector would.</summary>
	protected static void WireMissionHelper(mission_helper_video helper, string path)
	{
		helper.item_sprite = Add<UISprite>(path + "/item");
		helper.item_sprite_obj = helper.item_sprite.gameObject;
		helper.background = Add<UISprite>(path + "/background");
		helper.background_obj = helper.background.gameObject;
		helper.lightning = Add<UISprite>(path + "/lightning");
		helper.blue_button = Add<UISprite>(path + "/blue_button");
		helper.watch_text = Add<UILabel>(path + "/watch_text");
	}

	/// <summary>Money as the game keeps it: the amount and its two coded copies.</summary>
	protected static void SetMoney(int money) { Stuff.mg_player_array[10] = money; Stuff.mg_bin_array[4] = (money + 1283) * 9; Stuff.mg_bin_array[5] = money * 7 + 15987; }
	/// <summary>Gold as the game keeps it: the amount and its two coded copies.</summary>
	protected static void SetGold(int gold) { Stuff.mg_player_array[11] = gold; Stuff.mg_bin_array[7] = (gold + 1457) * 6; Stuff.mg_bin_array[10] = gold * 13 + 2763; }
	/// <summary>The money and both its copies hold the amount.</summary>
	protected static void MoneyIs(int money) { Assert.Equal(new[] { money, (money + 1283) * 9, money * 7 + 15987 }, new[] { Stuff.mg_player_array[10], Stuff.mg_bin_array[4], Stuff.mg_bin_array[5] }); }
	/// <summary>The gold and both its copies hold the amount.</summary>
	protected static void GoldIs(int gold) { Assert.Equal(new[] { gold, (gold + 1457) * 6, gold * 13 + 2763 }, new[] { Stuff.mg_player_array[11], Stuff.mg_bin_array[7], Stuff.mg_bin_array[10] }); }
	/// <summary>No script threw or logged an error.</summary>
	protected static void NoExceptions() { Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception") || line.StartsWith("Error")); }

	public void Dispose()
	{
		Host.Reset(typeof(Stuff));
		if (Directory.Exists(prefsFolder)) Directory.Delete(prefsFolder, true);
	}
}
