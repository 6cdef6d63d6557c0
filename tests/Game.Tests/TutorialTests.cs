/*
 * Plays the tutorial scene and the first war-map walkthrough frame by frame. Tutorial() builds a
 * scene wiring Tutorial_Control_ZO to the player, gun, HUD buttons, touch controller and triggers.
 * Tests advance time with Play or Until, which record each new subtitle in lines. They act as the
 * player by clicking buttons, sending trigger and damage messages, and setting gun fields the FPS
 * kit would set. The long test compares the whole subtitle sequence and the starter kit; the
 * others cover auto-buy ammo, the health floor, the pause, skip and debug exits, and the one-time
 * walkthrough.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// J27 the tutorial
public class TutorialTests : GameTest
{
	/// <summary>
	/// Path shared by the scene builder and the auto-buy test, which reads the button's scale.
	/// </summary>
	const string Reload = Hud + "Panel_weapon/Button_reload";
	/// <summary>
	/// Looked up by path on every use, so it always finds the gun in the current scene.
	/// </summary>
	static GunScript Gun { get { return Get<GunScript>("Player/Weapon Camera/GunMotion/SG_B_45387"); } }
	/// <summary>
	/// Sends the message physics would send each frame the player stands inside the trigger.
	/// </summary>
	static void Touch(string trigger) { GameObject.Find(trigger).SendMessage("OnTriggerStay", Player.collider); }
	/// <summary>The player shoots a tutorial zombie dead: the FPS kit's bullet sends it ApplyDamage.</summary>
	static void Shoot(Zombie_Brain_Tutorial zombie) { zombie.SendMessage("ApplyDamage", new object[] { 100f, false }); }

	/// <summary>
	/// xUnit makes a new instance for each test, so lines starts empty in every test.
	/// </summary>
	readonly List<string> lines = new List<string>();
	/// <summary>Runs frames until the condition holds (or for `seconds`), noting each new subtitle.</summary>
	bool Play(System.Func<bool> until, float seconds = 20f)
	{
		// A subtitle is recorded only if it is non-empty and differs from the last recorded one,
		// so frames "A", "A", "", "A", "B" give [A, B]. The result is RunUntil's, which the
		// callers assert on as the condition having been met within seconds.
		return Host.RunUntil(() => { if (Subtitle != "" && (lines.Count == 0 || lines.Last() != Subtitle)) lines.Add(Subtitle); return until(); }, seconds);
	}
	void Until(string key) { Assert.True(Play(() => Subtitle == Language.Get(key)), "no " + key); Host.Step(); } //and the player sees it

	/// <summary>The tutorial scene: the player where the walk starts, the ATK-9 (not carried yet), the HUD, Control Freak,
	/// the triggers, and Tutorial with its clips; its other objects plain.</summary>
	static Tutorial_Control_ZO Tutorial()
	{
		// Assigned inside the Host.Scene callback and returned after it has run.
		Tutorial_Control_ZO c = null;
		Host.Scene("tutorial", () =>
		{
			Host.Create("_SuperSpawner", typeof(Zombie_Count));
			Add<music_player>("MusicPlayer", typeof(AudioSource)).mission_complete_song = new AudioClip { name = "mission_complete" };
			// The player starts at x -83.5; the walking check in the long test waits for x to pass
			// -83.
			GameObject player = Host.Create("Player", typeof(CharacterController), typeof(PlayerHealth), typeof(ImpactReceiver), typeof(DemoFppCharaJS), typeof(CharacterMotor));
			player.tag = "Player";
			player.transform.position = new Vector3(-83.5f, 0, -73.5f);
			Host.Create("Player/Weapon Camera/cam_animnode", typeof(Animation), typeof(play_walk_anim_TutorialZO));
			Host.Create("Player/Weapon Camera/shoot_equip");
			Host.Create("Manager/InputManager/Reload", typeof(InputItem));
			Host.Create(Hud + "Panel/Subtitle", typeof(UILabel));
			Add<button_equipment_prefabs>(Hud + "Panel_top").grenade = Host.Prefab("grenade", typeof(Rigidbody));
			var buttons = new GameObject[2];
			for (int i = 0; i < 2; i++)
			{
				string b = Hud + "Panel_top/button" + i;
				Host.Create(b + "/Label", typeof(UILabel));
				Host.Create(b + "/Sprite", typeof(UISprite));
				// Button 0 becomes the medkit button and button 1 the grenade button, which also
				// gets Tutorial_grenadebutton below.
				buttons[i] = Host.Create(b, typeof(AudioSource), typeof(button_equipment));
			}
			buttons[1].AddComponent<Tutorial_grenadebutton>();
			foreach (string label in new[] { "/Label_ammo", "/Label_buyammo" }) Host.Create(Reload + label, typeof(UILabel));
			Host.Create(Reload + "/weapon_icon", typeof(UISprite));
			Host.Create(Reload + "/sprite_money");
			var buy = Add<buy_ammo_ingame_Tutorial>(Reload, typeof(AudioSource), typeof(UIButtonScale));
			var gun = Host.Create("Player/Weapon Camera/GunMotion/SG_B_45387", typeof(GunScript), typeof(weapon_ammo_NGUI));
			var radio = Add<radio_outofammo_Tutorial>(Reload + "/Label_ammo", typeof(AudioSource));
			// The clip name is what Host.Sounds records, which the long test counts.
			radio.audio.clip = new AudioClip { name = "gun_empty" };
			radio.buyammo_scale = buy.GetComponent<UIButtonScale>();
			radio.buyammo_script = buy;
			var ctrl = Add<TouchController>("Control_Freak/CONTROL-FREAK");
			ctrl.sticks = new[] { new TouchStick() };
			// Five zones are created, so ctrl.GetZone must find ZONE_ZOOM among indices 0 to 4.
			ctrl.touchZones = Enumerable.Range(0, 5).Select(i => new TouchZone()).ToArray();
			Add<control_freak_tutorial>("Control_Freak").ctrl = ctrl;

			c = Add<Tutorial_Control_ZO>("Tutorial", typeof(AudioSource));
			c.player = player.GetComponent<PlayerHealth>();
			c.player_transform = player;
			c.player_weapons = Add<PlayerWeapons>("Player/Weapon Camera");
			c.gun = gun;
			// One GunScript is shared by the tutorial control and the in-game buy-ammo button, so
			// buying refills the same gun the tutorial watches.
			c.gun_script = buy.gun_script1 = gun.GetComponent<GunScript>();
			c.medkit_button = buttons[0];
			c.grenade_button = buttons[1];
			c.grenade_equipscript = c.grenade_button.GetComponent<button_equipment>();
			c.buyammo_button = buy.gameObject;
			c.label_zcounter = Add<UILabel>(Hud + "Panel/zombie_killcount/Label");
			c.zombie_killcount = GameObject.Find(Hud + "Panel/zombie_killcount");
			c.button180_left = Host.Create(Hud + "Panel/button180_left", typeof(turn180));
			c.button180_left.GetComponent<turn180>().left_button = true;
			c.button180_right = Host.Create(Hud + "Panel/button180_right", typeof(turn180));
			c.gun_waypoint = Add<Waypoint>("gun_pickup", typeof(BoxCollider), typeof(Tutorial_pickup_gun));
			c.gun_waypoint.GetComponent<Tutorial_pickup_gun>().tutorialcontrol = c;
			c.exit_waypoint = Add<Waypoint>("exit");
			// Each AudioClip field gets a clip named after the field, and each GameObject field
			// still unset gets tutorial_ui/<field name>. This must run after the explicit wiring
			// above so that wiring is kept, and before the triggers below read c.down_icon_1 and
			// c.down_icon_3.
			foreach (var f in typeof(Tutorial_Control_ZO).GetFields())
				if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
				else if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null) f.SetValue(c, Host.Create("tutorial_ui/" + f.Name));
			Add<Tutorial_trigger_0_downstairs>("trigger_downstairs", typeof(BoxCollider)).down_icon = c.down_icon_1;
			Add<Tutorial_trigger_3rdzombies>("trigger_3rdzombies", typeof(BoxCollider)).down_icon = c.down_icon_3;
			foreach (var t in new[] { typeof(Tutorial_trigger_1stzombie), typeof(Tutorial_trigger_2nd), typeof(Tutorial_trigger_4thzombie) })
				Host.Create(t.Name.Substring(9), typeof(BoxCollider), t);
		});
		return c;
	}

	[Fact]
	public void TheWholeTutorialEndsOnTheWarMapWithTheStarterKit()
	{
		var c = Tutorial();
		var health = Player.GetComponent<PlayerHealth>();
		var ctrl = Get<TouchController>("Control_Freak/CONTROL-FREAK");
		Until("TUTORIAL_MEDKIT");
		// The player begins the tutorial at 20 health, and the medkit raises it to 100.
		Assert.Equal(20, health.health);
		Host.Click(c.medkit_button);
		Assert.Equal(100, health.health);

		Until("TUTORIAL_DRAGRIGHT");
		// A yaw of 6 degrees is enough for the tutorial to count the drag to the right.
		Player.transform.rotation = Quaternion.Euler(0, 6, 0); //looks right
		Until("TUTORIAL_USELEFT");
		Assert.False(c.rightscreen.activeSelf || ctrl.GetStick(0).disableGui);
		Assert.True(ctrl.GetZone(control_freak_tutorial.ZONE_ZOOM).disableGui);
		// Walks at 3 units per second along x; from -83.5 it takes about 0.17 s to pass -83, well
		// inside the 2 s allowed.
		Assert.True(Play(() => { Player.GetComponent<CharacterController>().Move(new Vector3(3, 0, 0) * Time.deltaTime); return Player.transform.position.x > -83; }, 2f));
		Assert.Contains("cam_animnode:WalkCam", Host.Animations);
		// A zero move ends the walk so the player stays put for the next steps.
		Player.GetComponent<CharacterController>().Move(Vector3.zero);

		Until("TUTORIAL_BUTTON180");
		Assert.True(c.button180_left.activeSelf && c.button180_right.activeSelf);
		Host.Click(c.button180_right);
		Assert.Equal(180, Player.GetComponent<DemoFppCharaJS>().aimHorz);
		Assert.True(Play(() => c.gun_waypoint.DisplayStyle == Waypoint.Display.AlwaysIfNotOnScreen));
		Touch("gun_pickup");
		Host.Step();
		// Picking up the gun puts it in weapon slot 0 and removes the stair blocker.
		Assert.Same(Gun.gameObject, c.player_weapons.weapons[0]);
		Assert.False(c.stair_blocker.activeSelf);
		Gun.SendMessage("SelectWeapon"); //the kit takes the new gun in hand

		Until("TUTORIAL_BUTTONBUYAMMO");
		Assert.True(c.arrow_buyammo.activeSelf && Stuff.out_of_ammo);
		// The empty gun is heard four times before the buy-ammo prompt.
		Assert.Equal(4, Host.Sounds.Count(s => s == "gun_empty"));
		Host.Click(c.buyammo_button);
		// The buy gives 10 clips and presses the Reload input, and the test then does the reload
		// itself.
		Assert.Equal(10, Gun.clips);
		Assert.True(Get<InputItem>("Manager/InputManager/Reload").down);
		Gun.ammoLeft = 10; Gun.clips = 0; //the kit reloads
		Until("TUTORIAL_GODOWNSTAIRS");
		Assert.False(c.arrow_buyammo.activeSelf || Stuff.out_of_ammo);

		Touch("trigger_downstairs");
		Touch("trigger_1stzombie");
		Until("TUTORIAL_SHOOTZOMBIE");
		Assert.Null(GameObject.Find("tutorial_ui/down_icon_1"));
		// The zombie is added only once the shoot prompt is up.
		var zombie = Add<Zombie_Brain_Tutorial>("zombie_1st", typeof(Animator));
		zombie.hitpoints = 100; zombie.attack_damage = 30;
		var hand = Add<EnemyAttack_melee_Tutorial>("zombie_1st/hand_R", typeof(AudioSource), typeof(SphereCollider));
		hand.is_right_hand = true;
		// The attack state must be entered and a frame stepped before the hand's trigger counts as
		// a hit: 100 − 30 = 70.
		Host.SetState(zombie.GetComponent<Animator>(), "Base Layer.Attack_A_0");
		Host.Step();
		hand.SendMessage("OnTriggerEnter", Player.collider);
		Assert.Equal(70, health.health);
		Shoot(zombie);
		Host.Step();
		// One of the four zombies is down.
		Assert.Equal("1/4", c.label_zcounter.text);

		Until("TUTORIAL_KEEPGODOWNSTAIRS");
		Touch("trigger_2nd");
		Until("TUTORIAL_EXITLEFT");
		Touch("trigger_3rdzombies");
		Until("SUBTITLES_TAKEOUT");
		Assert.False(ctrl.GetZone(control_freak_tutorial.ZONE_ZOOM).disableGui);
		// A second's gap between the two kills.
		Play(() => false, 1f);
		Shoot(Add<Zombie_Brain_Tutorial>("zombie_3rd_A"));
		Play(() => false, 1f);
		Shoot(Add<Zombie_Brain_Tutorial>("zombie_3rd_B"));
		Until("SUBTITLES_PRAISE_KEEPGOING");

		Touch("trigger_4thzombie");
		Until("TUTORIAL_USEGRENADE");
		UILabel grenades = c.grenade_button.transform.Find("Label").GetComponent<UILabel>();
		// The first grenade does not hit, so the count drops to 0 and is refilled to 1 with the
		// retry prompt.
		Host.Click(c.grenade_button); //a miss
		Assert.Equal("0", grenades.text);
		Until("TUTORIAL_TRYANOTHER");
		Assert.Equal("1", grenades.text);
		Host.Click(c.grenade_button);
		Shoot(Add<Zombie_Brain_Tutorial>("zombie_4th"));
		Until("TUTORIAL_CAMP");
		// The war map must load within 3.1 s of the camp subtitle.
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "war_map", 3.1f));

		string said = @"TUTORIAL_WAKEUP TUTORIAL_AREYOUOKAY TUTORIAL_BITTEN TUTORIAL_HERE TUTORIAL_MEDKIT STORE_OKAY TUTORIAL_IMGOING
			TUTORIAL_BUTFIRST TUTORIAL_DRAGRIGHT SUBTITLE_PRAISE_JOB TUTORIAL_TRYWALK TUTORIAL_USELEFT SUBTITLES_PRAISE_GREATJOB
			TUTORIAL_BUTTON180 SUBTITLES_PRAISE_EXCELLENT TUTORIAL_GLAD TUTORIAL_FINDWEAPON SUBTITLE_LOCKLOAD SUBTITLES_WAVE_ZOMBIEHUNT
			TUTORIAL_BUTTONBUYAMMO SUBTITLES_GATHER_GETGOING TUTORIAL_GODOWNSTAIRS TUTORIAL_SHOOTZOMBIE TUTORIAL_AUTOFIRE
			SUBTITLES_PRAISE_EXCELLENT TUTORIAL_MANUALFIRE TUTORIAL_KEEPGODOWNSTAIRS TUTORIAL_EXITLEFT TUTORIAL_CAREFULHEAR
			TUTORIAL_BUTTONAIM SUBTITLES_TAKEOUT SUBTITLES_PRAISE_NICESHOT SUBTITLES_PRAISE_GREATJOB SUBTITLES_PRAISE_KEEPGOING
			TUTORIAL_LOOKSTOUGH SUBTITLES_WAVE_KICKBUTT TUTORIAL_USEGRENADE SUBTITLES_FAILED_NOTGOOD TUTORIAL_TRYANOTHER
			SUBTITLES_COMPLETE_AWESOME SUBTITLES_PRAISE_GREATJOB TUTORIAL_CAMP";
		// Split() with no arguments also splits on newlines and tabs, and runs of whitespace leave
		// empty strings, which are dropped before the keys are looked up and compared in order.
		Assert.Equal(said.Split().Where(k => k != "").Select(Language.Get), lines);
		Assert.Contains("mission_complete", Host.Sounds);
		// The starter kit: the weapon in slot 0 and the equip counts at indices 3, 23, 5 and 25.
		Assert.Equal("3454370", Stuff.weapons_equipped[0]);
		Assert.Equal(new[] { 3, 69, 3, 75 }, new[] { Stuff.equip[3], Stuff.equip[23], Stuff.equip[5], Stuff.equip[25] });
		NoExceptions();
	}

	[Fact]
	public void AnEmptyGunWithAutoBuyOnBuysAmmoPressingTheButton()
	{
		// Set before the scene is built so the tutorial's ammo scripts see it from the start.
		Stuff.auto_buyammo = true;
		// Puts the gun in slot 0 directly, without the pickup.
		Tutorial().player_weapons.weapons[0] = Gun.gameObject;
		Gun.SendMessage("SelectWeapon");
		Transform button = GameObject.Find(Reload).transform;
		Assert.True(Host.RunUntil(() => Gun.clips > 0, 5f));
		// The button sits pressed at 1.05 scale while the buy happens and is back at 1 after 0.3
		// s.
		Assert.Equal(1.05f, button.localScale.x, 4);
		Assert.True(Stuff.Tutorial_boughtammo && !Stuff.out_of_ammo);
		Host.Run(0.3f);
		Assert.Equal(1f, button.localScale.x);
	}

	[Fact]
	public void AHitPastHealthLeavesThePlayerAliveAt20()
	{
		var c = Tutorial();
		Host.Step();
		var zombie = Add<Zombie_Brain_Tutorial>("zombie_1st", typeof(Animator));
		zombie.hitpoints = 100; zombie.attack_damage = 40;
		var hand = Add<EnemyAttack_melee_Tutorial>("zombie_1st/hand_L", typeof(AudioSource), typeof(SphereCollider));
		// This attack state uses the left hand, and hand_L keeps is_right_hand false.
		Host.SetState(zombie.GetComponent<Animator>(), "Base Layer.mutant_swipe_running");
		Host.Step();
		hand.SendMessage("OnTriggerEnter", Player.collider);
		// The hit drives health below zero; the next frame restores it to 20 without killing the
		// player or freezing the weapons.
		Assert.True(c.player.health < 0);
		Host.Step();
		Assert.Equal(20, c.player.health);
		Assert.False(c.player.dead || c.player_weapons.frozen);
		NoExceptions();
	}

	[Fact]
	public void LeavingByThePauseMenuGivesTheStarterKitSkippingLoadsTheTitle()
	{
		button_pause_tutorial pause = null;
		// Registered for every load of "tutorial", so each of the three loads below rebuilds these
		// objects.
		Host.OnLoad("tutorial", () =>
		{
			Host.Create("_SuperSpawner");
			Host.Create("MusicPlayer", typeof(AudioSource)).audio.Play();
			pause = Add<button_pause_tutorial>(Hud + "Panel/Button_pause");
			pause.pause_panel = Host.Create(Hud + "Panel_pause");
			Add<button_pause_resume_tutorial>(Hud + "Panel_pause/Button_resume").pausebutton = pause;
			var exit = Add<button_pause_exit_tutorial>(Hud + "Panel_pause/Button_exit");
			exit.label_top = exit.label_bot = Add<UILabel>(Hud + "Panel_pause/Label");
			Add<tutorial_skiptutorial>("Button_skip").label = Add<UILabel>("Button_skip/Label");
			Host.Create("debug", typeof(Tutorial_escape_debug));
		});
		Application.LoadLevel("tutorial");
		Host.Step(2);
		pause.gameObject.SetActive(true); //hidden at its start until the tutorial's setup shows it
		Host.Click(pause.gameObject);
		// Pausing shows the panel and brings time nearly to a stop; resuming undoes both.
		Assert.True(Stuff.paused && pause.pause_panel.activeSelf && Time.timeScale < 0.001f);
		Host.Click(GameObject.Find(Hud + "Panel_pause/Button_resume"));
		Host.Run(0.3f);
		Assert.False(Stuff.paused || pause.pause_panel.activeSelf);
		Host.Click(pause.gameObject);
		Host.Click(GameObject.Find(Hud + "Panel_pause/Button_exit"));
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "war_map", 2f));
		// Leaving through the pause menu marks the tutorial complete and gives a smaller kit than
		// the full playthrough: only equip[3] and equip[5] are checked.
		Assert.True(Stuff.tutorial_complete && Stuff.exit_mission);
		Assert.Equal("3454370", Stuff.weapons_equipped[0]);
		Assert.Equal(new[] { 3, 3 }, new[] { Stuff.equip[3], Stuff.equip[5] });

		// Cleared so the skip path has to set it again.
		Stuff.tutorial_complete = false;
		Application.LoadLevel("tutorial");
		Host.Step(2);
		Host.Click(GameObject.Find("Button_skip"));
		Assert.Equal("Loading...", Text("Button_skip/Label"));
		// Skipping stops the music at once and loads the title screen on the next frame.
		Assert.False(GameObject.Find("MusicPlayer").audio.isPlaying);
		Host.Step();
		Assert.Equal("title_screen", Application.loadedLevelName);
		Assert.True(Stuff.tutorial_complete);
		Assert.Equal(new[] { "3454370", "15143" }, Stuff.weapons_equipped.Take(2));

		Application.LoadLevel("tutorial");
		Host.Step();
		Host.Press(KeyCode.Escape); //the debug key
		Host.Step(2);
		// Two frames after Escape, the war map is loaded.
		Assert.Equal("war_map", Application.loadedLevelName);
	}

	static tutorial_warmap WarMap()
	{
		tutorial_warmap walk = null;
		Host.Scene("war_map", () =>
		{
			Host.Create("MusicPlayer", typeof(AudioSource));
			walk = Add<tutorial_warmap>("tutorial_warmap", typeof(AudioSource));
			// Each arrow object is set into the field with its own name.
			foreach (string arrow in new[] { "arrow_store", "arrow_loadout", "arrow_skull" })
				typeof(tutorial_warmap).GetField(arrow).SetValue(walk, Host.Create("tutorial_warmap/" + arrow));
			walk.subtitle = Add<UILabel>(Hud + "Panel/Subtitle");
		});
		return walk;
	}

	[Fact]
	public void FirstWarMapVisitWithoutASavePlaysTheWalkthroughOnce()
	{
		tutorial_warmap walk = WarMap();
		Assert.True(Play(() => walk.arrow_store.activeSelf, 5f));
		// The walkthrough marks the tutorial complete as soon as it starts showing its arrows.
		Assert.True(Stuff.tutorial_complete);
		// 25 more seconds let the whole walkthrough finish, so lines holds exactly its five
		// subtitles.
		Play(() => false, 25f);
		Assert.Equal(new[] { "TUTORIAL_MAPCITY", "TUTORIAL_VISITSTORE", "TUTORIAL_EQUIPMENU", "TUTORIAL_ICONMAP", "TUTORIAL_THATSALL" }.Select(Language.Get), lines);
		Assert.False(walk.arrow_skull.activeSelf);
		// The music is back at full volume afterwards.
		Assert.Equal(1f, GameObject.Find("MusicPlayer").audio.volume, 3);

		PlayerPrefs.SetString("data", "saved");
		PlayerPrefs.Save();
		// With a "data" save present, a fresh war map plays no walkthrough, so the subtitle stays
		// empty after 5 s.
		Restart();
		WarMap();
		Host.Run(5f);
		Assert.Equal("", Subtitle);
	}
}
