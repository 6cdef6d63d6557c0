/*
 * Runs missions in a test scene and checks zombie spawning, the mission timer, kills, air strikes,
 * the boss and the radio dispatcher's subtitles and sounds. Spawning seeds Stuff with enemy counts
 * and six registered zombie prefabs. Inside Mission it then builds the spawner, the timer, the
 * spawn points, the random positions, the HUD labels and the radio. Each test lets simulated time
 * pass with Host.Run and reads Count, Stuff, level_INIT and the HUD.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J19 a mission runs: spawning and timer; J20 the radio dispatcher
public class MissionRunTests : GameTest
{
	/// <summary>
	/// Looked up on each use, so it finds the current scene's INIT object after a second mission
	/// loads.
	/// </summary>
	static level_INIT Init { get { return Get<level_INIT>("INIT"); } }
	/// <summary>
	/// Dead zombies are still counted until their objects are destroyed.
	/// </summary>
	static Zombie_Brain[] Zombies { get { return Object.FindObjectsOfType<Zombie_Brain>(); } }

	/// <summary>A zombie prefab as the host registers it: a root with its brain (100 hitpoints), NavMeshAgent and voice.</summary>
	static GameObject Prefab(string name)
	{
		GameObject zombie = Host.Prefab(name, typeof(Zombie_Brain), typeof(NavMeshAgent), typeof(AudioSource), typeof(enemy_voice));
		zombie.GetComponent<Zombie_Brain>().hitpoints = 100;
		// Two death clips, so after a kill the last sound starts with "die_".
		zombie.GetComponent<enemy_voice>().audio_die = new[] { new AudioClip { name = "die_0" }, new AudioClip { name = "die_1" } };
		return zombie;
	}

	/// <summary>A mission with its spawners, timer and radio: 8 spawn points 40 m around the player and one 5 m from it, 4 random positions 30 m away.</summary>
	static void Spawning(string type, string level = "level_camp_A")
	{
		Stuff.location = level;
		Stuff.total_enemies = 8;
		Stuff.zombies_onscreen = 6;
		Stuff.zombie_prespawn_amount = 2;
		// Sets Stuff.zombie_1 to zombie_6 by reflection to the names of the registered prefabs
		// zombie_01_walker to zombie_06_walker.
		for (int i = 1; i <= 6; i++) typeof(Stuff).GetField("zombie_" + i).SetValue(null, Prefab("zombie_0" + i + "_walker").name);
		Mission(type, () =>
		{
			Host.Create("_SuperSpawner", typeof(Zombie_Spawn), typeof(spawnpoints_setup), typeof(spawnpoints_setup_randomposition));
			Host.Create("Timer", typeof(timer));
			for (int i = 0; i < 9; i++)
				Host.Create("_SuperSpawnerPoints/zombie_spawn_" + i, typeof(spawn_point_switch)).transform.position = i < 8 ? Quaternion.Euler(0, 45 * i, 0) * new Vector3(0, 0, 40) : new Vector3(5, 0, 0);
			for (int i = 0; i < 4; i++)
				Host.Create("_Random_Positions/position_" + i, typeof(spawn_point_random_position)).transform.position = Quaternion.Euler(0, 90 * i, 0) * new Vector3(0, 0, 30);
			Host.Create(Hud + "Panel/Subtitle", typeof(UILabel));
			Host.Create(Hud + "Panel/TimeLeft", typeof(UILabel), typeof(timer_reader));
			var radio = Add<Radio_Dispatcher_ZO>("Radio", typeof(AudioSource));
			// Every AudioClip field gets a clip named after the field, and every existing clip
			// array gets clips named field_index, so Host.Sounds shows which line played, e.g.
			// gather_intro_0. Arrays that are null are skipped.
			foreach (var f in typeof(Radio_Dispatcher_ZO).GetFields())
				if (f.FieldType == typeof(AudioClip)) f.SetValue(radio, new AudioClip { name = f.Name });
				else if (f.GetValue(radio) is AudioClip[] clips) for (int i = 0; i < clips.Length; i++) clips[i] = new AudioClip { name = f.Name + "_" + i };
		}, level);
	}

	[Fact]
	public void SurviveSpawnsUpToTheCapFarFromThePlayerUntilTimeIsUp()
	{
		Stuff.time = 20;
		Spawning("SURVIVE");
		// After 1.5 s only the prespawn of 2 exists, and neither of them counts as a spawn.
		Host.Run(1.5f);
		Assert.Equal(2, Zombies.Length);
		Assert.Equal(2, Count.count);
		Assert.Equal(0, Stuff.total_enemy_spawns);
		for (int s = 0; s < 8; s++)
		{
			Host.Run(1f);
			Assert.Equal(Zombies.Length, Count.count);
			// total_enemy_spawns leaves out the 2 prespawned zombies.
			Assert.Equal(Count.count - 2, Stuff.total_enemy_spawns);
			Assert.True(Count.count <= Stuff.zombies_onscreen);
		}
		// 6 is the zombies_onscreen cap set in Spawning.
		Assert.Equal(6, Count.count);
		// Every zombie stands beyond 20 m, so the spawn point 5 m away is never used.
		Assert.All(Zombies, z => Assert.True(z.transform.position.magnitude > 20));
		Assert.Equal(":  11s", Text(Hud + "Panel/TimeLeft"));

		Host.Run(1f);
		Assert.Equal("10 seconds!", Subtitle);
		// RunUntil gives up and returns false after 11 s.
		Assert.True(Host.RunUntil(() => Init.times_up, 11f));
		Assert.Equal(0, Get<timer>("Timer").time_remaining);
		Host.Run(0.2f);
		Assert.True(Stuff.mission_complete);
		Assert.Equal("Mission complete!", Subtitle);
		Assert.Contains("time_5", Host.Sounds);
		NoExceptions();
	}

	[Fact]
	public void DeathHoldsTheClockUntilRevive()
	{
		Stuff.time = 60;
		Spawning("SURVIVE");
		Host.Run(5.5f);
		var player = Get<PlayerHealth>("Player");
		player.health = 0;
		Host.Run(10f);
		// 5.5 s into a 60 s mission the time reads 55, and it stays there through 10 s of death.
		Assert.Equal(55, Stuff.time);
		player.health = 100;
		Host.Run(3.5f);
		// 3.5 s after the revive: 55 - 3 = 52.
		Assert.Equal(52, Get<timer>("Timer").time_remaining);
	}

	[Fact]
	public void KilledZombiesAreRefilledUntilTheKillsCompleteAnAttack()
	{
		Spawning("ATTACK");
		Host.Run(8f);
		Assert.Equal(6, Count.count);
		Zombie_Brain zombie = Zombies[0];
		// Three hits of 60 total 180 against 100 hitpoints.
		for (int i = 0; i < 3; i++) zombie.SendMessage("ApplyDamage", new object[] { 60f, false });
		Assert.True(zombie.is_dead);
		Assert.Equal(5, Count.count);
		Assert.Equal(1, Count.level_kills);
		Assert.StartsWith("die_", Host.Sounds.Last());
		Host.Run(1.5f);
		Assert.Equal(6, Count.count);
		Host.Run(5f);
		// A destroyed Unity object compares as false, so the corpse is gone 6.5 s after its death.
		Assert.False(zombie);
		// This kills every live zombie at once; with 8 total enemies the mission is still not
		// complete.
		foreach (Zombie_Brain z in Zombies) z.SendMessage("ApplyDamage", new object[] { 100f, false });
		Assert.False(Stuff.mission_complete);
		Host.Run(2f);
		// The refill has brought more zombies, and this kill brings level_kills to the total of 8.
		Zombies.First(z => !z.is_dead).SendMessage("ApplyDamage", new object[] { 100f, false });
		Host.Step(5);
		Assert.Equal(8, Count.level_kills);
		Assert.True(Stuff.mission_complete);
		Assert.Equal("Mission complete!", Subtitle);
	}

	[Fact]
	public void ASecondMissionAfterACompletedOneSpawnsAgain()
	{
		Stuff.time = 3;
		Spawning("SURVIVE");
		Assert.True(Host.RunUntil(() => Stuff.mission_complete, 6f));
		Object.Destroy(GameObject.Find("_SuperSpawner")); //kept for the mission_end scene (not in this code), which is done with it
		// The second mission loads a new level and is expected to spawn again and stay incomplete.
		Spawning("ATTACK", "level_camp_B");
		Host.Run(3f);
		Assert.False(Stuff.mission_complete);
		Assert.True(Zombies.Length > 2);
		Assert.Equal(Zombies.Length, Count.count);
		NoExceptions();
	}

	[Fact]
	public void AnAirStrikeKillsAZombieASecondForFiveRuns()
	{
		// One air strike is held.
		Stuff.tech_inv[1] = 1;
		Spawning("ATTACK");
		Host.Create(Hud + "Panel/Button_airstrike/Label", typeof(UILabel));
		GameObject button = Host.Create(Hud + "Panel/Button_airstrike", typeof(AudioSource), typeof(button_airstrike));
		Host.Run(8f);
		Host.Click(button);
		Host.Click(button); //a second tap within the second, with the one air strike held
		Host.Run(1.5f);
		Assert.True(Init.airstrike);
		Assert.Equal(1, Count.level_kills);
		Host.Run(5f);
		Assert.False(Init.airstrike);
		// One kill per second: 1 after 1.5 s and 5 after 6.5 s, then the strike ends and the held
		// one is spent.
		Assert.Equal(5, Count.level_kills);
		Assert.Equal(0, Stuff.tech_inv[1]);
	}

	[Fact]
	public void RescueClosesTheRandomPositionsNearTheSoldierBeforeThePrespawnReadsThem()
	{
		Spawning("RESCUE");
		Count.rescue_soldier_1 = Host.Create("soldier_hurt").transform; //wired in the Inspector
		Count.rescue_soldier_1.position = new Vector3(0, 0, 30); //on position_0
		Host.Run(0.5f);
		Assert.True(Count.prespawn_ready);
		// The soldier stands on position_0, so only that position's switch is turned off.
		Assert.Equal(new[] { false, true, true, true }, Count.random_position_switch.Take(4));
	}

	[Fact]
	public void BossMissionSpawnsTheBossAndTheRadioWarns()
	{
		Stuff.boss_health = 500;
		Stuff.boss_angry = true;
		Stuff.boss_prefab = Prefab("zombie_99_boss");
		Stuff.boss_prefab.GetComponent<Zombie_Brain>().head_bone = new GameObject("head").transform;
		Stuff.boss_prefab.GetComponent<Zombie_Brain>().head_bone.parent = Stuff.boss_prefab.transform;
		Spawning("BOSS");
		var spawn = Get<Zombie_Spawn>("_SuperSpawner");
		// The chained assignment gives all three fields the same new object.
		spawn.boss_headbone_offset = spawn.boss_health_bar_prefab = spawn.boss_icon = new GameObject("boss_hud");
		Host.Run(8f);
		Zombie_Brain boss = Zombies.Single(z => z.is_boss);
		Assert.Equal(500, boss.hitpoints);
		Assert.True(boss.is_angry);
		Assert.Same(boss.gameObject, Stuff.boss_prefab_spawned);
		// The test expects the spawner to parent the head-bone offset under the boss's head bone.
		Assert.Same(boss.head_bone, Stuff.boss_headbone.transform.parent);
		Host.Run(2f);
		Assert.False(Stuff.boss_approaching);
		Assert.Contains("headsup", Host.Sounds);
	}

	[Fact]
	public void GatherRadioIntroThenPickupCountThenComplete()
	{
		Stuff.gather_pickups_goal = 3;
		Spawning("GATHER");
		Host.Run(1.6f);
		Assert.Equal("We're running low on supplies.", Subtitle);
		Assert.True(Stuff.radio_busy);
		Assert.Equal("gather_intro_0", Host.Sounds.Last());
		Host.Run(20f);
		Assert.False(Stuff.radio_busy);

		Count.gather_pickup_received_RADIO = true; // as GatherDump_script does on a delivery
		Count.gather_pickups_left = 2;
		Host.Run(1f);
		Assert.Equal("Good job!", Subtitle);
		Host.Run(1f);
		// One second after the praise, the count line plays.
		Assert.Equal("Only 2 more to go!", Subtitle);
		Assert.Equal("notice_count_1", Host.Sounds.Last());

		Stuff.mission_complete = true;
		Host.Step(5);
		Assert.True(Init.radio_mission_complete);
		Assert.Equal("Mission complete!", Subtitle);
	}

	[Fact]
	public void DeadPlayerGetsSoldierDownThenMissionFailed()
	{
		Spawning("ATTACK");
		Host.Run(10f);
		Get<PlayerHealth>("Player").health = 0;
		Host.Run(0.2f);
		Assert.Equal("Soldier down!", Subtitle);
		Stuff.mission_failed = true; // the player declined the revive
		Host.Run(1f);
		Assert.Equal("Mission failed.", Subtitle);
		Host.Run(1.5f);
		Assert.StartsWith("mission_failed_end_", Host.Sounds.Last());
	}

	[Fact]
	public void DefendMissionPicksATargetThatTheRadioNames()
	{
		Spawning("DEFEND");
		Stuff.defendtarget_sethealth = 100;
		Host.Create("Sniper_RedCar_control", typeof(redcar_health_control));
		var targets = Add<sniper_pos_info>("defend_targets");
		targets.defend_target = Host.Create("food_crates", typeof(defend_target_health));
		targets.defend_target_B = Host.Create("generator", typeof(defend_target_health));
		Host.Run(2f);
		Assert.Contains(Count.selected_defend_target, new[] { "food_crates", "generator" });
		// defend_target_select 0 means the food crates; any other value means the generator.
		Assert.Equal(Init.defend_target_select == 0 ? "This is the last of our food supply." : "This generator powers our base.", Subtitle);
		Host.Run(8f);
		Get<PlayerHealth>("Player").health = 40;
		// The low-health advice is expected within a second of the health drop.
		Assert.True(Host.RunUntil(() => Subtitle == "Your health is low.", 1f));
		Host.Run(3f);
		Assert.True(Stuff.radio_busy); //the advice holds the radio until 4 s after its second line, whatever the defend checks do meanwhile
		Host.Run(2.5f);
		Assert.False(Stuff.radio_busy);
		NoExceptions();
	}
}
