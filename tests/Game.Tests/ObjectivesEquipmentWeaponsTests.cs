/*
 * Plays three mission objectives (gather, defend, rescue), the in-mission equipment buttons and
 * the rifle's ammo purchase in scenes built in code. It then checks the Stuff and Count state,
 * labels and objects the game scripts leave behind. Each test sets Stuff fields, then calls
 * Mission with a callback that builds only the objects that mission's scripts use. Play is driven
 * with Host steps, trigger touches and clicks. ZombieHits finds its zombie by name, so a second
 * call reuses the same attacker and its hits add up on one target.
 */
using UnityEngine;
using Xunit;

// J22 mission objectives; J23 equipment and tech; J24 weapons and ammo in a mission
public class ObjectivesEquipmentWeaponsTests : GameTest
{
	/// <summary>
	/// SendMessage calls OnTriggerEnter on every script of the trigger object, so a contact happens
	/// at once without moving any bodies.
	/// </summary>
	static void Touch(GameObject trigger, Collider other) { trigger.SendMessage("OnTriggerEnter", other); }
	const string Reload = Hud + "Panel_weapon/Button_reload";
	static GameObject MoneyIcon { get { return Get<buy_ammo_ingame>(Reload).money_icon; } }
	static InputItem ReloadInput { get { return Get<InputItem>("Manager/InputManager/Reload"); } }
	static string AmmoLabel { get { return Text(Hud + "Panel_weapon/Button_reload/Label_ammo"); } }

	/// <summary>The missions here end at 20 kills, not at the first frame.</summary>
	public ObjectivesEquipmentWeaponsTests() { Stuff.total_enemies = 20; }

	/// <summary>A zombie (made on the first call) whose right hand hits the target `hits` times with 30 damage.</summary>
	static void ZombieHits(GameObject target, int hits)
	{
		// Both lookups are null on the first call only; later calls skip the set-up and keep
		// hitting with the zombie made then.
		GameObject zombie = GameObject.Find("zombie_01"), hand = GameObject.Find("zombie_01/hand_R");
		if (zombie == null)
		{
			zombie = Host.Create("zombie_01", typeof(Zombie_Brain), typeof(Animator));
			zombie.GetComponent<Zombie_Brain>().hitpoints = 100;
			// At 30 per hit, two hits take a 100-point target to 40 and four take it to 0, as the
			// defend test expects.
			zombie.GetComponent<Zombie_Brain>().attack_damage = 30;
			hand = Host.Create("zombie_01/hand_R", typeof(AudioSource), typeof(SphereCollider), typeof(EnemyAttack_melee));
			hand.GetComponent<EnemyAttack_melee>().is_right_hand = true;
			Host.Step();
		}
		for (int i = 0; i < hits; i++)
		{
			// Each hit enters the attack state, lets a step pass and touches the target with the
			// hand, then returns to Idle and steps. Every pass therefore starts a new attack
			// instead of staying inside one.
			Host.SetState(zombie.GetComponent<Animator>(), "Base Layer.Attack_A_0");
			Host.Step();
			Touch(hand, target.collider);
			Host.SetState(zombie.GetComponent<Animator>(), "Base Layer.Idle");
			Host.Step();
		}
	}

	[Fact]
	public void GatherTwoPickupsOfTheMissionsKindDeliveredCompleteTheMission()
	{
		// With a goal of two, the second delivery of the chosen kind should complete the mission.
		// Two items of each kind are made, so the kind not chosen is there to be refused.
		Stuff.gather_pickups_goal = 2;
		Mission("GATHER", () =>
		{
			// Both carried meshes start hidden and are named in lower case; the test later reads
			// the chosen one's renderer to see whether a pickup is held.
			foreach (string cam in new[] { "gas", "food" })
				Host.Create("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/" + cam, typeof(MeshRenderer)).renderer.enabled = false;
			var dump = Add<GatherDump_script>("DropOff", typeof(AudioSource), typeof(BoxCollider));
			Host.Create("DropOff/DropOff_icon", typeof(Waypoint));
			dump.HUD_scalenode = Host.Create("DropOff/HUD", typeof(GatherDump_HUD));
			// Four hidden slots per array are written by reflection into the GatherDump_script
			// fields named gas_empty, gas_full, food_empty and food_full. Each field must already
			// hold an array of at least four entries, or the write throws.
			foreach (string slots in new[] { "gas_empty", "gas_full", "food_empty", "food_full" })
				for (int i = 0; i < 4; i++)
				{
					GameObject slot = Host.Create("DropOff/" + slots + i, typeof(MeshRenderer));
					slot.renderer.enabled = false;
					((GameObject[])typeof(GatherDump_script).GetField(slots).GetValue(dump))[i] = slot;
				}
			foreach (string kind in new[] { "GAS", "FOOD" })
				for (int i = 0; i < 2; i++)
				{
					var item = Add<GatherItem_script>("item_" + kind + i, typeof(AudioSource), typeof(SphereCollider));
					item.audio.clip = new AudioClip { name = "pickup_" + kind + i };
					Host.Create(item.name + "/Gather_icon", typeof(Waypoint));
					item.gatherItem_object = Host.Create(item.name + "/" + kind);
					item.gatherItem_HUD = Host.Create(item.name + "/HUD", typeof(GatherItem_HUD));
				}
		});
		// Taking whichever kind the set-up chose and deriving the other from it keeps the checks
		// valid for both picks.
		string kind0 = Stuff.gather_type, other = kind0 == "GAS" ? "FOOD" : "GAS"; //level_INIT's pick
		Renderer carried = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/" + kind0.ToLower()).renderer;
		GameObject dropoff = GameObject.Find("DropOff");
		Host.Step();
		Assert.Equal(Waypoint.Display.Off, Get<Waypoint>("item_" + other + "0/Gather_icon").DisplayStyle);
		Touch(GameObject.Find("item_" + other + "0"), Player.collider);
		Assert.False(Stuff.gather_is_carrying_pickup);

		// Each pass picks up one item of the right kind and delivers it. On pickup the item is
		// destroyed while its sound keeps playing and the drop-off waypoint shows. On delivery the
		// carried mesh hides and the full slot with the same index lights; mission_complete turns
		// true only when i is 1.
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(Waypoint.Display.FullTime, Get<Waypoint>("item_" + kind0 + i + "/Gather_icon").DisplayStyle);
			Touch(GameObject.Find("item_" + kind0 + i), Player.collider);
			Host.Step();
			Assert.True(Stuff.gather_is_carrying_pickup && carried.enabled);
			Assert.Null(GameObject.Find("item_" + kind0 + i));
			Assert.Contains(Object.FindObjectsOfType<AudioSource>(), a => a.isPlaying && a.clip && a.clip.name == "pickup_" + kind0 + i); //the pickup sound outlives the item
			Assert.Equal(Waypoint.Display.FullTime, Get<Waypoint>("DropOff/DropOff_icon").DisplayStyle);
			Touch(dropoff, Player.collider);
			Host.Step();
			Assert.False(Stuff.gather_is_carrying_pickup || carried.enabled);
			Assert.True(GameObject.Find("DropOff/" + kind0.ToLower() + "_full" + i).renderer.enabled);
			Assert.Equal(i == 1, Stuff.mission_complete);
		}
		// Two deliveries are expected to give 600 XP and 600 money earned, with no pickups left.
		Assert.Equal(new[] { 600, 600, 0 }, new[] { Count.level_xp, Count.level_money_earned, Count.gather_pickups_left });
		Assert.True(Count.gather_pickup_received_RADIO);
		Assert.InRange(GameObject.Find("DropOff/HUD").transform.localScale.x, 1.05f, 1.95f); //growing to twice its size
		NoExceptions();
	}

	[Fact]
	public void ZombieHitsWearTheDefendTargetDownToAFailedMission()
	{
		// From 100, two 30-point hits leave 40, which sets the 50% flag but not the 25% one. Two
		// more bring it to 0, set the 25% flag and fail the mission.
		Stuff.defendtarget_sethealth = 100;
		Mission("DEFEND", () =>
		{
			Host.Create("Sniper_RedCar_control", typeof(redcar_health_control));
			GameObject target = Host.Create("food_crates", typeof(BoxCollider), typeof(defend_target_health));
			target.tag = "DefendTarget";
			target.GetComponent<defend_target_health>().explosion_prefab = Host.Prefab("explosion");
			target.GetComponent<defend_target_health>().damage_prefab = Host.Prefab("wood_splinters");
			target.GetComponent<defend_target_health>().hit_sound = new AudioClip { name = "crate_hit" };
			Add<sniper_pos_info>("defend_targets").defend_target = target;
		});
		ZombieHits(GameObject.Find("food_crates"), 2);
		Assert.Equal(40, Stuff.defendtarget_hitpoints);
		Assert.True(Stuff.defendtarget_50health);
		Assert.NotNull(GameObject.Find("wood_splinters(Clone)"));
		Assert.Contains("crate_hit", Host.Sounds);
		Assert.False(Stuff.defendtarget_25health || Stuff.mission_failed);
		ZombieHits(GameObject.Find("food_crates"), 2);
		Assert.Equal(0, Stuff.defendtarget_hitpoints);
		Assert.True(Stuff.defendtarget_25health && Stuff.mission_failed);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
	}

	[Fact]
	public void SoldierHitBelowHalfIsHalfDeadAndAStrayShotKillsHimFailingTheMission()
	{
		Mission("RESCUE", () =>
		{
			var soldier = Add<soldier_hurt_health>("soldier_hurt", typeof(AudioSource), typeof(BoxCollider));
			soldier.gameObject.tag = "SoldierHurt";
			soldier.damage_prefab = Host.Prefab("blood");
			soldier.blood_emit = soldier.transform;
		});
		// One hit sets soldier_first_hit only; the second leaves 40 hitpoints and marks him half
		// dead.
		ZombieHits(GameObject.Find("soldier_hurt"), 1);
		Assert.True(Stuff.soldier_first_hit);
		Assert.False(Stuff.soldier_halfdead);
		ZombieHits(GameObject.Find("soldier_hurt"), 1);
		Assert.True(Stuff.soldier_halfdead);
		Assert.Equal(40, Stuff.hurt_soldier_1_hitpoints);
		// SendMessage passes the whole object[] as ApplyDamage's single argument; 400 is far above
		// the 40 left.
		GameObject.Find("soldier_hurt").SendMessage("ApplyDamage", new object[] { 400f });
		Host.Step();
		Assert.True(Stuff.mission_failed);
	}

	/// <summary>The equipment buttons 0-2 (medkit, grenade, blue hologram) and their prefabs on Panel_top.</summary>
	static void EquipmentMission()
	{
		// These strings go into Stuff as they stand, before Mission, so the equipment buttons find
		// them when they start.
		Stuff.tech_slot_equipped[14] = "23086752";
		Stuff.tech_slot_equipped[15] = "47289143";
		Stuff.tech_slot_equipped[16] = "98721563";
		Stuff.locked_slots[2] = "uiy564fg";
		// Each count at 3, 5 and 9 goes with a value twenty indexes higher equal to the count
		// times that index (3 × 23 = 69). After two medkits the test expects 1 and 23, which keeps
		// that relation.
		Stuff.equip[3] = 3; Stuff.equip[23] = 69;
		Stuff.equip[5] = 1; Stuff.equip[25] = 25;
		Stuff.equip[9] = 1; Stuff.equip[29] = 29;
		Mission("ATTACK", () =>
		{
			var prefabs = Add<button_equipment_prefabs>(Hud + "Panel_top");
			prefabs.grenade = Host.Prefab("grenade", typeof(Rigidbody));
			prefabs.hologram_blue = Host.Prefab("hologram_blue", typeof(Rigidbody));
			var holo = new GameObject("holo");
			holo.transform.parent = prefabs.hologram_blue.transform;
			holo.AddComponent<hologram_blue>().hologram_base = prefabs.hologram_blue;
			holo.AddComponent<Animation>();
			// Turning shoot_equip 90 degrees about y makes its forward +x, which is why the
			// grenade's speed is checked on x.
			Host.Create("Player/Weapon Camera/shoot_equip").transform.rotation = Quaternion.Euler(0, 90, 0);
			for (int i = 0; i < 3; i++)
			{
				string button = Hud + "Panel_top/button" + i;
				Host.Create(button, typeof(AudioSource), typeof(button_equipment));
				Host.Create(button + "/Label", typeof(UILabel));
				Host.Create(button + "/Sprite", typeof(UISprite));
			}
		});
		Host.Step();
	}

	[Fact]
	public void MedkitHealsBy300UpToTheMaximumAndGrenadeIsThrownForward()
	{
		EquipmentMission();
		var health = Player.GetComponent<PlayerHealth>();
		// From 20 health one medkit gives 320; a second would give 620 and is capped at maxHealth
		// 500. The count drops from 3 to 1 and the label follows.
		health.health = 20;
		health.maxHealth = 500;
		Assert.Equal("3", Text(Hud + "Panel_top/button0/Label"));
		Host.Click(Ui("Panel_top/button0"));
		Assert.Equal(320, health.health);
		Host.Click(Ui("Panel_top/button0"));
		Assert.Equal(500, health.health);
		Assert.Equal(1, Stuff.equip[3]);
		Assert.Equal(23, Stuff.equip[23]);
		Assert.Equal("1", Text(Hud + "Panel_top/button0/Label"));

		// The grenade leaves at 10 on x and 3 on y. That was the only grenade, so both its entries
		// sum to 0 and a second click makes no new one.
		Host.Click(Ui("Panel_top/button1"));
		GameObject grenade = GameObject.Find("grenade(Clone)");
		Assert.Equal(10, grenade.rigidbody.velocity.x, 3);
		Assert.Equal(3, grenade.rigidbody.velocity.y, 3);
		Assert.Equal(0, Stuff.equip[5] + Stuff.equip[25]);
		Assert.Equal("0", Text(Hud + "Panel_top/button1/Label"));
		Host.Click(Ui("Panel_top/button1"));
		Assert.Single(Object.FindObjectsOfType<Rigidbody>(), r => r.name == "grenade(Clone)");
	}

	[Fact]
	public void ThrownHologramDistractsAZombieThatEntersItOnceItIsUp()
	{
		EquipmentMission();
		// A body entering holo before one second has passed is ignored. The same touch after
		// Run(1f) distracts the brain toward holo for about 15 s, and 18 s later the whole
		// hologram is gone.
		Host.Click(Ui("Panel_top/button2"));
		GameObject holo = GameObject.Find("hologram_blue(Clone)/holo");
		GameObject zombie = Host.Create("zombie_01_walker(Clone)", typeof(Zombie_Brain));
		Host.Create("zombie_01_walker(Clone)/body", typeof(BoxCollider)).tag = "Enemy";
		var brain = zombie.GetComponent<Zombie_Brain>();
		Touch(holo, zombie.transform.Find("body").collider);
		Assert.False(brain.is_distracted);
		Host.Run(1f);
		Touch(holo, zombie.transform.Find("body").collider);
		Assert.True(brain.is_distracted);
		Assert.Same(holo.transform, brain.distracted_target);
		Assert.InRange(brain.distracted_time, 13.9f, 16.1f);
		Host.Run(18f);
		Assert.Null(GameObject.Find("hologram_blue(Clone)"));
	}

	/// <summary>The player's rifle (LG_A, id 8: ammo 40 money, clip 30, weight 8) in hand with the weapon HUD, the reload button and its input.</summary>
	static GunScript RifleMission(int money)
	{
		Stuff.items_list[8] = "s0";
		SetMoney(money);
		Mission("ATTACK", () =>
		{
			Host.Create("Manager/InputManager/Reload", typeof(InputItem));
			foreach (string label in new[] { "/Label_ammo", "/Label_buyammo" }) Host.Create(Reload + label, typeof(UILabel));
			Host.Create(Reload + "/weapon_icon", typeof(UISprite));
			Host.Create(Reload + "/sprite_money");
			Host.Create(Reload, typeof(AudioSource), typeof(buy_ammo_ingame));
			Host.Create(Hud + "Panel_weapon/Button_next_gun/weapon_2nd", typeof(UISprite));
			Get<PlayerWeapons>("Player/Weapon Camera").weapons[0] = Host.Create("Player/Weapon Camera/GunMotion/LG_A_453896", typeof(GunScript), typeof(weapon_ammo_NGUI));
		});
		return Get<GunScript>("Player/Weapon Camera/GunMotion/LG_A_453896");
	}

	[Fact]
	public void SelectedGunSetsIconSpeedAndAmmoLabelAndReloadButtonBuysAClipWhileMoneyLasts()
	{
		// 79 money pays for one 40-money clip and leaves 39, short of a second.
		GunScript gun = RifleMission(79);
		gun.SendMessage("SelectWeapon");
		Host.Run(0.2f);
		Assert.Equal("LG_A_rifle", Get<UISprite>(Reload + "/weapon_icon").spriteName);
		Assert.Equal(9.2f, Player.GetComponent<DemoFppCharaJS>().walkSpeed, 4);
		Assert.Equal(9.2f, Player.GetComponent<CharacterMotor>().movement.maxForwardSpeed, 4);
		Assert.Equal("0/0", AmmoLabel);

		// A click pays 40, adds a 30-round clip, shows -40 and the money icon, and holds the
		// Reload input down. The label reads 0/30 a step later; after 0.6 s the input is released
		// and the price label cleared.
		Host.Click(GameObject.Find(Reload));
		MoneyIs(39);
		Assert.Equal(30, gun.clips);
		Assert.Equal("-40", Text(Hud + "Panel_weapon/Button_reload/Label_buyammo"));
		Assert.True(MoneyIcon.activeSelf);
		Assert.True(ReloadInput.down);
		Host.Step();
		Assert.Equal("0/30", AmmoLabel);
		Host.Run(0.6f);
		Assert.False(ReloadInput.down);
		Assert.Equal("", Text(Hud + "Panel_weapon/Button_reload/Label_buyammo"));
		// Setting the gun's fields directly checks the label order, ammoLeft before clips: 30/0.
		gun.ammoLeft = 30; gun.clips = 0;
		Host.Step();
		Assert.Equal("30/0", AmmoLabel);
		Host.Click(GameObject.Find(Reload)); //39 left: too little for another clip
		Host.Step();
		Assert.Equal(0, gun.clips);
		MoneyIs(39);
		Assert.False(MoneyIcon.activeSelf);
		NoExceptions();
	}
}
