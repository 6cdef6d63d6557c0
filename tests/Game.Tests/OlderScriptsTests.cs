/*
 * Drives older scripts, extra scene helpers and a debug money overlay in scenes built in code,
 * checking that they run and leave the expected state. Each test fills Stuff or makes prefabs
 * first, then builds the objects the scene's scripts use inside a Host.Scene or Mission callback.
 * It advances time with steps and runs, sends messages where a contact or click is needed, and
 * most tests end with NoExceptions. The bird, wave, tutorial and extras tests each cover several
 * scripts at once, so one failing assert may come from any of them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J28 older versions and extras, J29 debug overlays
public class OlderScriptsTests : GameTest
{
	[Fact]
	public void MoneyOverlayShowsMoneyAndItsCopies()
	{
		// The expected text is matched whole: three values before the slash and, after one step,
		// three 100s after it.
		SetMoney(100);
		UILabel label = null;
		Host.Scene("war_map", () => label = Host.Create("debug/money", typeof(UILabel), typeof(debug_moneycheck)).GetComponent<UILabel>());
		Host.Step();
		Assert.Equal("100, 12447, 16687 / 100, 100, 100", label.text);
	}

	[Fact]
	public void OlderScriptsRunWithoutErrors()
	{
		// bird_amount 2 matches the two birds made below. After bird0 is shot and destroyed, bird1
		// is expected to be renumbered to 0 and the amount to drop to 1.
		Stuff.bird_amount = 2;
		Stuff.graphics_setting = 2;
		GameObject shot = null, bird0 = null, bird1 = null, crate = null;
		Host.Scene("level_trailer", () =>
		{
			Host.Create("Player/left_target");
			Host.Create("Player/right_target");
			// Both birds are added as roamers and numbered by RenumberBirds before play. Their
			// deathEffect is the feathers prefab, whose bird_dead_destroy lets the test count the
			// clones.
			FlockController flock = Add<FlockController>("BirdFlock");
			GameObject feathers = Host.Prefab("feathers", typeof(Rigidbody), typeof(bird_dead_destroy));
			bird0 = Host.Create("bird0", typeof(FlockChild), typeof(BirdDamageReceiver));
			bird1 = Host.Create("bird1", typeof(FlockChild), typeof(BirdDamageReceiver), typeof(bird_AI));
			foreach (GameObject bird in new[] { bird0, bird1 })
			{
				flock._roamers.Add(bird.GetComponent<FlockChild>());
				bird.GetComponent<BirdDamageReceiver>().deathEffect = feathers.transform;
			}
			flock.RenumberBirds();
			shot = bird0;
			Host.Create("menu/runner", typeof(exSpriteAnimation), typeof(menu_playanim));
			Host.Create("trailer/zombie", typeof(LODGroup), typeof(trailer_LOD));
			// crate is badguy_01, the parent made by the gun_aim path; its box collider is what
			// touches the shadow trigger below.
			crate = Host.Create("badguy_01/gun_aim", typeof(MeshRenderer)).transform.parent.gameObject;
			crate.AddComponent<BoxCollider>();
			Host.Create("shadow", typeof(trigger_shadow_script));
		});
		Host.Step(2);
		shot.SendMessage("ApplyDamage", new object[] { 12f });
		// The shadow trigger is expected to set gun_aim's emission to the grey checked at the end.
		GameObject.Find("shadow").SendMessage("OnTriggerEnter", crate.collider);
		Host.Step();
		// Feathers from bird0's death exist one step after the shot and are gone after 4 s.
		Assert.NotEmpty(Object.FindObjectsOfType<bird_dead_destroy>());
		Host.Run(4f);

		NoExceptions();
		// A destroyed Unity object compares false, so this holds once bird0 is destroyed even
		// though the variable still refers to it.
		Assert.False(bird0);
		Assert.Equal(0, bird1.GetComponent<FlockChild>().bird_ID);
		Assert.Equal(1, Stuff.bird_amount);
		Assert.Empty(Object.FindObjectsOfType<bird_dead_destroy>());
		Assert.Contains("runner:run_45R", Host.Animations);
		Assert.Equal(0, Get<LODGroup>("trailer/zombie").forcedLOD);
		Assert.Equal(new Color(0.12f, 0.12f, 0.12f, 1), crate.transform.Find("gun_aim").renderer.material.GetColor("_Emission"));
	}

	[Fact]
	public void WavesRadioTankAndOlderSpawnersRun()
	{
		Stuff.approach_type = "none";
		Stuff.zombies_onscreen = 6;
		// A Zombie_Spawn_TRAILER made with new is used only to read its default zombie_array; each
		// name gets a prefab with a brain and a NavMeshAgent.
		string[] zombies = new Zombie_Spawn_TRAILER().zombie_array;
		foreach (string name in zombies) Host.Prefab(name, typeof(Zombie_Brain), typeof(NavMeshAgent));
		// Stuff.zombie_1 to zombie_6 take zombies[1] to zombies[6], so the array needs at least
		// seven names. Entry 0 gets a prefab but no field.
		for (int i = 1; i <= 6; i++) typeof(Stuff).GetField("zombie_" + i).SetValue(null, zombies[i]);
		Mission("WAVE", () =>
		{
			var backup = Add<Zombie_Spawn_backup>("_SuperSpawner");
			var trailer = Add<Zombie_Spawn_TRAILER>("trailer_spawner");
			for (int i = 0; i < 6; i++)
			{
				GameObject point = Host.Create("_SuperSpawnerPoints/zombie_spawn_" + i, typeof(spawn_point_switch));
				// Six points ring the origin at radius 40, 60 degrees apart: point 0 at (0, 0,
				// 40), point 1 at about (34.6, 0, 20). Both spawners share the same point objects.
				point.transform.position = Quaternion.Euler(0, 60 * i, 0) * new Vector3(0, 0, 40);
				backup.spawn_point[i] = trailer.spawn_point[i] = point;
				backup.spawn_point_switch[i] = point.GetComponent<spawn_point_switch>();
			}
			Host.Create("Timer", typeof(timer));
			Host.Create(Hud + "Panel/Subtitle", typeof(UILabel));
			var radio = Add<Radio_Dispatcher>("Radio", typeof(AudioSource));
			// Each intro clip is named so the played intros can be counted by prefix.
			for (int i = 0; i < radio.wave_intro.Length; i++) radio.wave_intro[i] = new AudioClip { name = "wave_intro_" + i };
		});
		// By 1.2 s one of four localized subtitles shows. By 3.2 s two intro clips have played,
		// and by 13.2 s at least eight brains exist.
		Host.Run(1.2f);
		Assert.Contains(Subtitle, new[] { "SUBTITLE_EYESOPEN", "SUBTITLE_LETSDOTHIS", "SUBTITLE_LOCKLOAD", "SUBTITLE_STAYSHARP" }.Select(Language.Get));
		Host.Run(2f);
		Assert.Equal(2, Host.Sounds.Count(clip => clip.StartsWith("wave_intro_")));
		Host.Run(10f);
		Assert.True(Object.FindObjectsOfType<Zombie_Brain>().Length >= 8);
		NoExceptions();
	}

	[Fact]
	public void OldTutorialRunsItsStepsAndASniperFreesItsPath()
	{
		Tutorial_Control control = null;
		GameObject sniper = Host.Prefab("sniper", typeof(EnemyDamageReceiver), typeof(BoxCollider), typeof(sniper_control));
		sniper.GetComponent<sniper_control>().hitpoints_max = 50;
		Host.Scene("tutorial", () =>
		{
			GameObject spawner = Host.Create("_SuperSpawner", typeof(AudioSource), typeof(Tutorial_Control), typeof(Tutorial_Airstrike), typeof(SniperSpawner_script), typeof(Tutorial_InfantrySpawner), typeof(Tutorial_VehicleSpawner));
			control = spawner.GetComponent<Tutorial_Control>();
			Host.Create("Player", typeof(PlayerHealth));
			Host.Create("Player/Weapon Camera", typeof(PlayerWeapons));
			Host.Create("INIT", typeof(player_setup));
			Host.Create("NGUI_setup", typeof(NGUI_setup_script_Tutorial));
			Host.Create("MusicPlayer", typeof(AudioSource));
			Host.Create("Manager/InputManager/MouseX", typeof(Drag));
			Host.Create("Manager/InputManager/MouseY", typeof(Drag));
			// Tutorial_Control's public fields are filled by type. Each AudioClip gets a clip
			// named after its field, so the current step can be read from audio.clip.name. Each
			// GameObject field still null gets an animated object under tutorial_ui, and each
			// InputItem gets an item under the InputManager path.
			foreach (var f in typeof(Tutorial_Control).GetFields())
				if (f.FieldType == typeof(AudioClip)) f.SetValue(control, new AudioClip { name = f.Name });
				else if (f.FieldType == typeof(GameObject) && f.GetValue(control) == null) f.SetValue(control, Host.Create("tutorial_ui/" + f.Name, typeof(Animation)));
				else if (f.FieldType == typeof(InputItem)) f.SetValue(control, Add<InputItem>("Manager/InputManager/" + f.Name));
			var snipers = spawner.GetComponent<SniperSpawner_script>();
			snipers.enemy = sniper;
			for (int i = 0; i < 3; i++) snipers.spawn_point[i] = Host.Create("sniper_start_" + i).transform;
			var path = Add<iTweenPath>("sniper_path");
			path.pathName = "ruined_city_path_sniper_2";
			path.nodes.AddRange(new[] { new Vector3(0, 10, 50), new Vector3(10, 10, 50) });
		});
		// After 15.5 s the tutorial is at its medkit step: health 20, the medkit arrow shown and
		// the C_medkit clip loaded.
		Host.Run(15.5f);
		Assert.Equal(20f, control.player.health);
		Assert.True(control.arrow_medkit.activeSelf);
		Assert.Equal("C_medkit", control.audio.clip.name);

		// sniper_go starts the sniper part: a sniper exists 8 s later and is on the roof 4 s after
		// that.
		control.sniper_go = true;
		Host.Run(8f);
		sniper_control spawned = Object.FindObjectOfType<sniper_control>();
		Assert.NotNull(spawned);
		Host.Run(4f);
		Assert.True(Stuff.sniper_on_roof);
		// With hitPoints at 0, two steps later the spawner counts no enemies, every path is free
		// and level_sniper_kills reads 2.
		spawned.GetComponent<EnemyDamageReceiver>().hitPoints = 0;
		Host.Step(2);
		var spawner = Get<SniperSpawner_script>("_SuperSpawner");
		Assert.Equal(0, spawner.enemy_amount);
		Assert.DoesNotContain(true, spawner.path_occupied);
		Assert.Equal(2, Stuff.level_sniper_kills);

		// The tank spawner is wired after the scene has started. With two vehicles allowed on
		// screen, three steps after tank_go still show one tank.
		var tanks = Get<Tutorial_VehicleSpawner>("_SuperSpawner");
		tanks.enemy = Host.Prefab("tank", typeof(tank_control));
		tanks.spawn_point = Host.Create("tank_start").transform;
		Add<iTweenPath>("tank_path").pathName = "ruined_city_path_ground_1";
		Get<iTweenPath>("tank_path").nodes.AddRange(new[] { Vector3.zero, new Vector3(0, 0, 50) });
		Stuff.vehicles_onscreen = 2;
		control.tank_go = true;
		Host.Step(3);
		Assert.Single(Object.FindObjectsOfType<tank_control>()); //the next tank waits its turn
		NoExceptions();
	}

	[Fact]
	public void ExtrasRunWithoutErrors()
	{
		// Enemy shot prefabs get a 10 s lifespan so they outlast the runs below; the mortar
		// grenade explodes into the explosion prefab.
		GameObject bullet = Host.Prefab("tank_bullet", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), typeof(enemy_bullet_damage));
		bullet.GetComponent<enemy_bullet_damage>().lifespan = 10f;
		GameObject flash = Host.Prefab("muzzleflash", typeof(muzzleflash_destroy));
		GameObject blast = Host.Prefab("explosion", typeof(DeadTime));
		GameObject grenade = Host.Prefab("tank_grenade", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), typeof(enemy_bullet_grenade));
		grenade.GetComponent<enemy_bullet_grenade>().lifespan = 10f;
		grenade.GetComponent<enemy_bullet_grenade>().explosivePrefab = blast.transform;
		tank_fire_grenade mortar = null;
		GameObject player = null, near = null, far = null, shadow = null, hips = null, brief = null;
		tank_fire tank = null;
		Host.Scene("level_factory_B", () =>
		{
			player = Host.Create("Player");
			player.tag = "Player";
			Host.Create("Player/Weapon Camera/cam_animnode", typeof(Animation));
			// The player is expected to end at (1, 0, 1), which the distance check below also
			// relies on.
			Add<player_position_check>("player_lock").position_check = new Vector3(1, 0, 1);
			// The house 10 units out keeps its renderer on; the one 100 units out has it turned
			// off.
			near = Host.Create("house_near", typeof(MeshRenderer), typeof(hide_polygons_25));
			near.transform.position = new Vector3(10, 0, 0);
			far = Host.Create("house_far", typeof(MeshRenderer), typeof(hide_polygons_50), typeof(hide_polygons_city));
			far.transform.position = new Vector3(100, 0, 0);
			hips = Host.Create("zombie/hips");
			hips.transform.position = new Vector3(3, 1, 4);
			// The shadow follows the hips on x and z but stays at y 0: hips at (3, 1, 4) gives (3,
			// 0, 4).
			shadow = Host.Create("zombie_shadow", typeof(attach_shadow_to_hips));
			shadow.GetComponent<attach_shadow_to_hips>().hips = hips.transform;
			brief = Host.Create("blood", typeof(DeadTime));
			brief.GetComponent<DeadTime>().deadTime = 1f;
			Host.Create("sprite", typeof(sprite_lookat), typeof(distance_measurer), typeof(StopCAM), typeof(Animation));
			Host.Create("crate", typeof(MeshRenderer), typeof(crate_collision_test));
			// Nothing is asserted about these objects; their scripts only have to run without
			// throwing.
			Host.Create("lightmaps", typeof(lightmap_load), typeof(get_screen_info), typeof(test_set_screen_resolution));
			Host.Create("leftovers", typeof(getcolor_test), typeof(fps_position_checker), typeof(Mission_Control), typeof(SampleSceneGUI));
			var path = Add<iTweenPath>("sky_path");
			path.pathName = "path_sky_1";
			path.nodes.Add(new Vector3(0, 50, 0));
			Host.Create("plane", typeof(path_test));
			// The plane and this tank use path_sky_1, one node at height 50; the plane is expected
			// between 10 and 40 on y after the runs.
			Host.Create("tank_moving", typeof(tank_control)).GetComponent<tank_control>().path_name = "path_sky_1";
			Host.Create("Barrier_System/tank_target").transform.position = new Vector3(0, 0, -50);
			tank = Add<tank_fire>("tank", typeof(AudioSource));
			Host.Create("tank/shoot_from");
			mortar = Add<tank_fire_grenade>("mortar", typeof(AudioSource));
			Host.Create("mortar/shoot_from");
			mortar.bulletPrefab = grenade.transform;
			mortar.muzzleflash = flash.transform;
			// Both shell types are live objects under shells, given lifespan and explosion by
			// reflection, so one broadcast hits them together.
			foreach (System.Type shell in new[] { typeof(enemy_bullet_tankshell), typeof(enemy_bullet_grenade_sniper) })
			{
				var shot = Host.Create("shells/" + shell.Name, typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), shell);
				shell.GetField("lifespan").SetValue(shot.GetComponent(shell), 10f);
				shell.GetField("explosivePrefab").SetValue(shot.GetComponent(shell), blast.transform);
			}
			tank.bulletPrefab = bullet.transform;
			tank.muzzleflash = flash.transform;
			var measure = Get<distance_measurer>("sprite");
			measure.point_A = player.transform;
			measure.point_B = hips.transform;
			Get<StopCAM>("sprite").camAnim = Get<Animation>("sprite");
		});
		Host.Step();
		// Both guns are made ready one step in. The tank's bullet is still there at the end, while
		// every muzzle flash is gone.
		tank.ready_to_fire = mortar.ready_to_fire = true;
		Host.Run(1.5f);
		GameObject.Find("sprite").SendMessage("OnMouseDown");
		Host.Run(6f);

		Assert.Equal(new Vector3(1, 0, 1), player.transform.position);
		Assert.True(near.renderer.enabled);
		Assert.False(far.renderer.enabled);
		Assert.Equal(new Vector3(3, 0, 4), shadow.transform.position);
		Assert.False(brief);
		// From (1, 0, 1) to (3, 1, 4) is √(4 + 1 + 9) = √14 ≈ 3.742, checked to three places.
		Assert.Equal(Vector3.Distance(new Vector3(1, 0, 1), new Vector3(3, 1, 4)), Get<distance_measurer>("sprite").distance, 3);
		Assert.InRange(GameObject.Find("plane").transform.position.y, 10f, 40f);
		enemy_bullet_damage shot = Object.FindObjectOfType<enemy_bullet_damage>();
		Assert.NotNull(shot);
		Assert.Empty(Object.FindObjectsOfType<muzzleflash_destroy>());
		Assert.NotNull(Object.FindObjectOfType<enemy_bullet_grenade>());
		// One collision with the player is reused for every shot. The tank bullet turns off its
		// collider, the shells under shells set off the tank-shell camera shake, and both grenade
		// objects are gone a step later.
		var hit = new Collision { gameObject = player, transform = player.transform };
		shot.SendMessage("OnCollisionEnter", hit);
		Assert.False(shot.collider.enabled);
		GameObject.Find("shells").BroadcastMessage("OnCollisionEnter", hit);
		Assert.Contains("cam_animnode:camshake_tankshell", Host.Animations);
		enemy_bullet_grenade mortarShell = Object.FindObjectOfType<enemy_bullet_grenade>();
		mortarShell.SendMessage("OnCollisionEnter", hit);
		Host.Step();
		Assert.False(mortarShell); //a grenade that hits the player is spent
		Assert.Null(GameObject.Find("shells/enemy_bullet_grenade_sniper"));
		NoExceptions();
	}
}
