using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// J21 enemies hurt the player, health bars; J25 pause, resume, leave; J26 death and revive
public class HurtPauseReviveTests : GameTest
{
	/// <summary>
	/// Looked up on every access, so it always refers to the Player of the scene the running test
	/// built.
	/// </summary>
	static PlayerHealth Health { get { return Player.GetComponent<PlayerHealth>(); } }
	static DeathEffects Death { get { return Get<DeathEffects>("Player/Weapon Camera/cam_animnode/mainCam"); } }

	/// <summary>An attack mission: the player (a Kevlar Vest equipped: 40 pts) with the ATK-9 and the camera's death effect, the HUD
	/// bars and weapon icon, the pause button with its hidden panel (resume, exit), and the revive panel (yes, no).</summary>
	static void Attack()
	{
		// Set before Mission so that the mission start reads them.
		Stuff.total_enemies = 20;
		Stuff.armor_equipped = "89458";
		Mission("ATTACK", () =>
		{
			Host.Create("Player", typeof(ImpactReceiver));
			Host.Create("Player/Weapon Camera/GunMotion/SG_B_45387", typeof(GunScript), typeof(weapon_ammo_NGUI));
			Host.Create("Player/Weapon Camera/cam_animnode/mainCam", typeof(Animation), typeof(DeathEffects));
			Host.Create("INIT", typeof(player_setup));
			Host.Create("Timer", typeof(timer));
			Host.Create("MusicPlayer", typeof(AudioSource));
			Host.Create("Control_Freak", typeof(DemoFppGameJS));
			foreach (string bar in new[] { "health", "armor", "helmet" }) Add<UISlicedSprite>(Hud + "Panel/bar_" + bar);
			Add<UILabel>(Hud + "Panel_weapon/Button_reload/Label_ammo");
			Add<UISprite>(Hud + "Panel_weapon/Button_reload/weapon_icon");
			Add<bar_disable_enable>(Hud + "Panel/bar_health");
			Add<bar_health_update>(Hud + "Panel/bar_health").label = Add<UILabel>(Hud + "Panel/bar_health_label");
			Add<bar_armor_update>(Hud + "Panel/bar_armor").armor_label = Add<UILabel>(Hud + "Panel/bar_armor_label");
			Add<bar_helmet_update>(Hud + "Panel/bar_helmet").helmet_label = Add<UILabel>(Hud + "Panel/bar_helmet_label");
			var pause = Add<button_pause>(Hud + "Panel/Button_pause");
			pause.slider = Add<UISlider>(Hud + "Panel_pause/Slider_look");
			pause.slider_smoothing = Add<UISlider>(Hud + "Panel_pause/Slider_smooth");
			pause.pause_panel = Ui("Panel_pause");
			Add<button_pause_resume>(Hud + "Panel_pause/Button_resume");
			Add<button_pause_exit>(Hud + "Panel_pause/Button_exit").label_top = Add<UILabel>(Hud + "Panel_pause/Label_top");
			// Deactivated only after every lookup under Panel_pause, since GameObject.Find does
			// not return inactive objects.
			pause.pause_panel.SetActive(false);
			Add<button_revive_yes>(Hud + "Panel_revive/Button_yes").panel_revive = Ui("Panel_revive");
			Add<button_revive_no>(Hud + "Panel_revive/Button_no").panel_revive = Ui("Panel_revive");
			Get<PlayerHealth>("Player").panel_revive = Ui("Panel_revive");
			// The revive panel is hidden by position, not by deactivation: death brings it to y 0
			// and a revive sends it back to 1400.
			Ui("Panel_revive").transform.localPosition = new Vector3(0, 1400, 0);
		});
		Host.Step();
	}

	[Fact]
	public void MissionStartGivesTheGunItsKeptClipsArmorAndHelmetTheirPointsAndShoesTheirSpeed()
	{
		Stuff.weapons_equipped = new[] { "3454370", "000" };
		Stuff.weapon_ammo[2] = 60;
		Stuff.helmet_equipped = "42657"; //Hard Hat: +20 pts
		Stuff.shoes_equipped = "18923637"; //Tactical Boots: +20% speed
		Attack();
		GameObject gun = GameObject.Find("Player/Weapon Camera/GunMotion/SG_B_45387");
		Assert.Equal(60, gun.GetComponent<GunScript>().clips);
		Assert.Equal("40/40", Text(Hud + "Panel/bar_armor_label"));
		// A full bar is 200 wide in x, so 40 of 40 points gives 200.
		Assert.Equal(200, Ui("Panel/bar_armor").transform.localScale.x);
		Assert.Equal("20/20", Text(Hud + "Panel/bar_helmet_label"));
		Assert.Equal(200, Ui("Panel/bar_helmet").transform.localScale.x);
		// Base walk speed 10 with the boots' +20% and the gun's 2% gives 10 * 1.2 * 0.98 = 11.76.
		// The speed is only read after SelectWeapon and a short run.
		gun.SendMessage("SelectWeapon");
		Host.Run(0.2f);
		Assert.Equal(10 * 1.2f * 0.98f, Player.GetComponent<DemoFppCharaJS>().walkSpeed, 4); //the ATK-9 weighs 2%
	}

	[Fact]
	public void ZombieHandHitsArmorThenHealthPushesBackAndBarsFollow()
	{
		Attack();
		GameObject zombie = Host.Create("zombie_01", typeof(Zombie_Brain), typeof(Animator));
		zombie.transform.position = new Vector3(0, 0, 1);
		zombie.GetComponent<Zombie_Brain>().hitpoints = 100;
		zombie.GetComponent<Zombie_Brain>().attack_damage = 25;
		GameObject hand = Host.Create("zombie_01/hand_R", typeof(AudioSource), typeof(SphereCollider), typeof(EnemyAttack_melee));
		hand.GetComponent<EnemyAttack_melee>().is_right_hand = true;
		hand.GetComponent<EnemyAttack_melee>().playerhit_sound = new AudioClip { name = "player_hit" };
		var animator = zombie.GetComponent<Animator>();
		Host.Step();
		// The hand's collider is on only while the animator is in the attack state.
		Assert.False(hand.collider.enabled);
		Assert.Equal(200, Ui("Panel/bar_armor").transform.localScale.x);

		for (int hit = 1; hit <= 2; hit++)
		{
			Host.SetState(animator, "Base Layer.Attack_A_0");
			Host.Step();
			Assert.True(hand.collider.enabled);
			hand.SendMessage("OnTriggerEnter", Player.collider);
			Host.SetState(animator, "Base Layer.Idle");
			Host.Run(0.5f);
			Assert.False(hand.collider.enabled);
			// The first 25 damage lands wholly on armor: 40 - 25 = 15, and health stays full.
			if (hit == 1)
			{
				Assert.Equal("15/40", Text(Hud + "Panel/bar_armor_label"));
				// The width scales with points left: 200 * 15 / 40 = 75.
				Assert.Equal(75, Ui("Panel/bar_armor").transform.localScale.x, 3);
				Assert.Equal("100/100", Text(Hud + "Panel/bar_health_label"));
				// The hit pushes the player away from the zombie standing at z 1.
				Assert.True(Player.transform.position.z < -0.5f);
			}
		}
		// The second 25 overflows the 15 armor left, so armor reaches 0 and health drops by 10 to
		// 90. An empty bar's sprite is disabled.
		Assert.Equal("0/40", Text(Hud + "Panel/bar_armor_label"));
		Assert.False(Ui("Panel/bar_armor").GetComponent<UISlicedSprite>().enabled);
		Assert.Equal("90/100", Text(Hud + "Panel/bar_health_label"));
		Assert.Equal(180, Ui("Panel/bar_health").transform.localScale.x, 3);
		// With no helmet points, the helmet bar is disabled too.
		Assert.False(Ui("Panel/bar_helmet").GetComponent<UISlicedSprite>().enabled);
		Assert.Equal(2, Host.Sounds.Count(s => s == "player_hit"));
		Assert.False(Health.dead);
		NoExceptions();
	}

	[Fact]
	public void DogJumpPastArmorKillsThePlayer()
	{
		Attack();
		GameObject dog = Host.Create("dog_01", typeof(Zombie_Dog_Brain), typeof(Animation));
		dog.GetComponent<Zombie_Dog_Brain>().hitpoints = 100;
		dog.GetComponent<Zombie_Dog_Brain>().attack_damage = 40;
		GameObject jaw = Host.Create("dog_01/jaw", typeof(AudioSource), typeof(SphereCollider), typeof(DogAttack));
		Host.Step();
		dog.animation.Play("jump");
		Host.Step();
		jaw.SendMessage("OnTriggerEnter", Player.collider);
		Host.Step(2);
		// Health can go below zero. The dead flag, not zero health, marks the death.
		Assert.Equal(-20, Health.health);
		Assert.Equal(0, Health.armor_hitpoints);
		Assert.True(Health.dead);
		Assert.True(Death.dead);
		Assert.True(Get<PlayerWeapons>("Player/Weapon Camera").frozen);
		Assert.False(Ui("Panel/bar_health").GetComponent<UISlicedSprite>().enabled);
		// A second bite on a dead player changes nothing; health stays at -20.
		jaw.SendMessage("OnTriggerEnter", Player.collider);
		Assert.Equal(-20, Health.health);
	}

	[Fact]
	public void EnemyBulletHitsArmorThenHealth()
	{
		Attack();
		GameObject bullet = Host.Create("tank_bullet", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), typeof(enemy_bullet_damage));
		bullet.GetComponent<enemy_bullet_damage>().damage = 50;
		bullet.SendMessage("OnCollisionEnter", new Collision { gameObject = Player, transform = Player.transform });
		// Of the 50 damage, the 40 armor points take 40 and health takes 10, leaving 90.
		Assert.Equal(0, Health.armor_hitpoints);
		Assert.Equal(90, Health.health);
	}

	[Fact]
	public void PauseResumeThenExitSavesTheLoadoutAndLoadsWarMap()
	{
		Stuff.weapons_equipped = new[] { "3454370", "000" };
		PlayerPrefs.SetFloat("look_pref", 0.3f);
		Attack();
		var chara = Player.GetComponent<DemoFppCharaJS>();
		var controls = Get<DemoFppGameJS>("Control_Freak");
		// Sensitivity comes from the saved look_pref. Smoothing has no saved value here and is
		// 0.1.
		Assert.Equal(0.3f, chara.aimSensitivity);
		Assert.Equal(0.1f, chara.aimSmoothingTime, 5);
		GameObject.Find("MusicPlayer").audio.loop = true;
		GameObject.Find("MusicPlayer").audio.Play();

		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(Stuff.paused);
		// Pause is checked as a time scale below 0.001, not exactly 0.
		Assert.True(Time.timeScale < 0.001f);
		Assert.False(controls.enabled);
		Assert.False(GameObject.Find("MusicPlayer").audio.isPlaying);
		Assert.True(Ui("Panel_pause").activeSelf);
		Ui("Panel_pause/Slider_look").GetComponent<UISlider>().sliderValue = 0.8f;
		Host.Click(Ui("Panel_pause/Button_resume"));
		// Resume restores time at once, but Stuff.paused only clears after a short delay, within
		// 0.25 s.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Stuff.paused);
		Host.Run(0.25f);
		Assert.False(Stuff.paused);
		Assert.True(controls.enabled);
		// After resume the pause panel is inactive or gone, so the lookup returns null.
		Assert.Null(Ui("Panel_pause"));
		Assert.Equal(0.8f, chara.aimSensitivity);
		// The slider value set while paused is applied on resume and saved to look_pref.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("look_pref"));

		var gun = Get<GunScript>("Player/Weapon Camera/GunMotion/SG_B_45387");
		// Clips left at exit are written back to Stuff.weapon_ammo[2], the entry the first test
		// loads this gun's clips from.
		gun.clips = 42;
		Host.Click(Ui("Panel/Button_pause"));
		Assert.True(Stuff.paused);
		Host.Click(Ui("Panel_pause/Button_exit"));
		Assert.Equal("Loading...", Text(Hud + "Panel_pause/Label_top"));
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "war_map", 2f));
		Assert.True(Stuff.exit_mission);
		Assert.Equal(42, Stuff.weapon_ammo[2]);
		Assert.Null(GameObject.Find("_SuperSpawner"));
		NoExceptions();
	}

	[Fact]
	public void DeadPlayerRevivedByYesOrByTheWatchedVideoAndNoFailsTheMission()
	{
		Attack();
		Host.Run(0.5f);
		// ApplyDamagetoPlayer takes an object array: the damage and a flag. 500 is far above
		// health plus armor.
		object[] lethal = { 500f, false };
		Player.SendMessage("ApplyDamagetoPlayer", lethal);
		Host.Step();
		Assert.True(Health.dead && Death.dead);
		Assert.Equal(0, Ui("Panel_revive").transform.localPosition.y);
		Assert.True(Stuff.revive_menu && Stuff.reviveMenu_activate);
		// Yes revives with full health 100, unfreezes the weapons and moves the panel away.
		Host.Click(Ui("Panel_revive/Button_yes"));
		Assert.False(Health.dead);
		Assert.Equal(100, Health.health);
		Assert.False(Death.dead);
		Assert.False(Get<PlayerWeapons>("Player/Weapon Camera").frozen);
		Assert.Contains("mainCam:Null", Host.Animations);
		Assert.Equal(1400, Ui("Panel_revive").transform.localPosition.y);
		Assert.False(Stuff.revive_menu || Stuff.reviveMenu_activate);

		Player.SendMessage("ApplyDamagetoPlayer", lethal);
		Host.Step();
		// video_revive is set before the ad result arrives. The revive then happens on a later
		// frame and leaves revive_player cleared.
		Stuff.video_revive = true;
		UnityAds_Control.HandleShowResult(ShowResult.Finished);
		Assert.True(Host.RunUntil(() => !Health.dead, 1f));
		Assert.False(Stuff.revive_player);

		Player.SendMessage("ApplyDamagetoPlayer", lethal);
		Host.Step();
		// No fails the mission and leaves the player dead.
		Host.Click(Ui("Panel_revive/Button_no"));
		Assert.True(Stuff.mission_failed);
		Assert.True(Health.dead);
		NoExceptions();
	}
}
