/*
 * Runs a voiced radio operator that plays clips on the attached AudioSource and sets a localized
 * subtitle label to match each clip. Start picks one intro coroutine from Stuff.mission_type.
 * After 9 seconds, RadioUpdate runs ten times a second: idle-only chatter checks run when the
 * radio is free, and mission, ammo, boss, failure and completion checks run on every tick.
 * Stuff.radio_busy acts as the shared lock: a line sets it before speaking, and TakeaBreath clears
 * it 2 to 7 seconds later. Per-event bool fields stop an event from being spoken again until its
 * trigger resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using ex2D.Detail;
using ex2D.Math;
using ex2D;
using Boo.Lang;
[Serializable]
public class Radio_Dispatcher_ZO : MonoBehaviour {
	/// <summary>
	/// Copied from Stuff.radio_busy on each RadioUpdate tick; every decision in this class reads
	/// Stuff.radio_busy directly, not this copy.
	/// </summary>
	public bool radio_busy;
	/// <summary>
	/// Filled in Awake from the "_SuperSpawner" object; it stays unassigned when that object is
	/// absent from the scene.
	/// </summary>
	public Zombie_Spawn ZombieSpawn;
	/// <summary>
	/// Source of kill counts, alert flags and gather progress read by FirstAlert, Praise,
	/// CheckGather, RunningAttack and ZombieSurround.
	/// </summary>
	public Zombie_Count zombiecount;
	public PlayerHealth player;
	public level_INIT levelInit;
	public timer timer_ref;
	/// <summary>
	/// Scratch value shared by several coroutines that may be suspended at the same time, so it is
	/// only meaningful right after it is drawn and before the next yield.
	/// </summary>
	public int random_choice;
	public int random_choice_2;
	/// <summary>
	/// Five interchangeable wave openers; AttackIntro maps indices 0 to 4 onto matching subtitle
	/// keys.
	/// </summary>
	public AudioClip[] wave_intro = new AudioClip[5];
	public int wave_select;
	/// <summary>
	/// Index of the first wave opener, kept so the second opener can be drawn until it differs.
	/// </summary>
	public int last_wave_select;
	public AudioClip[] survive_intro = new AudioClip[3];
	public AudioClip[] gather_intro = new AudioClip[5];
	/// <summary>
	/// Indexed by Stuff.gather_pickups_goal - 1, so a goal of 1 to 4 selects the matching "N
	/// supplies" clip.
	/// </summary>
	public AudioClip[] gather_supply_count = new AudioClip[4];
	public AudioClip defend_intro_food;
	public AudioClip defend_intro_building;
	public AudioClip defend_intro_bus;
	public AudioClip defend_intro_computer;
	public AudioClip defend_intro_generator;
	public AudioClip[] defend_intro_B_people_food = new AudioClip[2];
	public AudioClip[] defend_intro_B_comp_gen = new AudioClip[2];
	public AudioClip[] defend_intro_end = new AudioClip[3];
	public AudioClip[] rescue_intro = new AudioClip[4];
	public AudioClip sniper_intro;
	public AudioClip[] defend_sniper_alert = new AudioClip[2];
	/// <summary>
	/// Set once each when the defend or sniper target first reports 50% and then 25% health, so
	/// each warning plays only once per level.
	/// </summary>
	public bool defend_alert1_given;
	public bool defend_alert2_given;
	public AudioClip say_okay;
	public AudioClip[] first_alert = new AudioClip[3];
	public bool first_alert_given;
	public AudioClip[] gather_first_pickup = new AudioClip[2];
	public bool gather_said_first_pickup;
	public bool gather_hurryup_started;
	/// <summary>
	/// Bumped each time a new carry starts; GatherHurryUpTimer captures it and stays silent once
	/// the value has moved on.
	/// </summary>
	public int gather_pickup_ID;
	public AudioClip[] gather_hurryup = new AudioClip[3];
	public AudioClip[] rescue_soldierhurt_zombie = new AudioClip[4];
	public bool rescue_1stAlert_zombie;
	public bool rescue_2ndAlert_zombie;
	public AudioClip[] rescue_soldierhurt_player = new AudioClip[3];
	public bool rescue_yelled_at_player;
	public AudioClip sniper_becareful;
	public AudioClip[] sniper_carhurt_player = new AudioClip[2];
	public bool sniper_yelled_at_player;
	public AudioClip time_30;
	public AudioClip time_15;
	public AudioClip time_10;
	public AudioClip time_5;
	/// <summary>
	/// These time flags make each countdown line in CheckSurvive play once, even though its time
	/// window spans many 0.1 s ticks.
	/// </summary>
	public bool time_30_said;
	public bool time_15_said;
	public bool time_10_said;
	public bool countdown_played;
	/// <summary>
	/// Indexed by remaining count minus one: 0 is "1 more", 1 is "2 more", 2 is "3 more".
	/// </summary>
	public AudioClip[] notice_count = new AudioClip[3];
	/// <summary>
	/// Praise milestone stage: 1 after a quarter of the enemies, 2 after half, and 5, 6, 7 for the
	/// 3, 2, 1 remaining notices. Only the 0 to 1 and 1 to 2 steps are gated on the current stage.
	/// </summary>
	public int status_steps;
	public AudioClip[] praise_headshot = new AudioClip[2];
	public AudioClip[] praise_infantry_kill = new AudioClip[2];
	public bool was_headshot;
	/// <summary>
	/// Last kill and headshot totals seen by Praise, so praise reacts only when zombiecount's
	/// totals rise.
	/// </summary>
	public int current_infantry_kills;
	public int current_headshots;
	public AudioClip[] praise = new AudioClip[10];
	/// <summary>
	/// Marks that praise has been considered for the current breath; TakeaBreath clears it.
	/// </summary>
	public bool praise_played;
	public AudioClip[] advice = new AudioClip[4];
	/// <summary>
	/// Separate flags for the mid-health (medkit) and low-health (run) advice; both reset once
	/// health is back to 50 or more.
	/// </summary>
	public bool advice_played;
	public bool advice_played2;
	public int select_advice;
	public AudioClip dontstandstill;
	public bool dontstandstill_alert_given;
	public AudioClip dontsurround;
	public bool dontsurround_alert_given;
	public AudioClip outofammo;
	public bool outofammo_played;
	public AudioClip headsup;
	public AudioClip[] boss_approaching = new AudioClip[3];
	public AudioClip soldier_down;
	public bool soldier_down_played;
	public AudioClip mission_failed;
	public AudioClip[] mission_failed_end = new AudioClip[4];
	public bool mission_failed_intro_played;
	public AudioClip[] mission_complete = new AudioClip[6];
	public bool mission_complete_played;
	public UILabel subtitle;
	public string praise_subtitle;
	/// <summary>
	/// Caches scene references by name. Player, INIT, Timer and the subtitle label path are looked
	/// up without a check, so those objects must exist. Only the spawner lookup is guarded.
	/// </summary>
	public virtual void Awake() {
		if (UnityEngine.GameObject.Find("_SuperSpawner")) {
			ZombieSpawn = UnityEngine.GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Spawn)) as Zombie_Spawn;
			zombiecount = UnityEngine.GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		}
		player = UnityEngine.GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		levelInit = UnityEngine.GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
		timer_ref = UnityEngine.GameObject.Find("Timer").GetComponent(typeof(timer)) as timer;
		subtitle = UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel)) as UILabel;
	}
	/// <summary>
	/// Holds the radio lock for the intro and schedules polling to begin 9 seconds in, after every
	/// intro below has had time to finish speaking.
	/// </summary>
	public virtual void Start() {
		Stuff.radio_busy = true;
		InvokeRepeating("RadioUpdate", 9, 0.1f);
		// Voice volume comes from the shared setting; the "* 1" leaves it unchanged.
		audio.volume = Stuff.volume_voice * 1;
		// Clearing the clip means audio.isPlaying reads false until an intro starts a clip.
		audio.clip = null;
		string mission_type = Stuff.mission_type;
		// ATTACK and BOSS share the same wave intro; a mission type that matches no branch starts
		// no intro.
		if (mission_type == "ATTACK" || mission_type == "BOSS") {
			StartCoroutine_Auto(AttackIntro());
		}
		else if (mission_type == "SURVIVE") {
			StartCoroutine_Auto(SurviveIntro());
		}
		else if (mission_type == "GATHER") {
			StartCoroutine_Auto(GatherIntro());
		}
		else if (mission_type == "RESCUE") {
			StartCoroutine_Auto(RescueIntro());
		}
		else if (mission_type == "DEFEND") {
			StartCoroutine_Auto(DefendIntro());
		}
		else if (mission_type == "SNIPER") {
			StartCoroutine_Auto(SniperIntro());
		}
	}
	/// <summary>
	/// Speaks two different wave openers 2 seconds apart, then TakeaBreath(0) releases the lock 2
	/// seconds after the second one starts.
	/// </summary>
	public virtual IEnumerator AttackIntro() {
		yield return new WaitForSeconds(1.5f);
		// Range with an int upper bound excludes it, so with five clips this gives 0 to 4.
		wave_select = UnityEngine.Random.Range(0, wave_intro.Length);
		last_wave_select = wave_select;
		audio.clip = wave_intro[wave_select];
		// The subtitle must be picked from the same index as the clip so text and voice match.
		if (wave_select == 0) subtitle.text = Language.Get("SUBTITLES_WAVE_LETSHAVE");
		else if (wave_select == 1) subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
		else if (wave_select == 2) subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
		else if (wave_select == 3) subtitle.text = Language.Get("SUBTITLES_WAVE_ZOMBIEHUNT");
		else if (wave_select == 4) subtitle.text = Language.Get("SUBTITLES_WAVE_KICKBUTT");
		// Raised after every subtitle change so another component can react to the new text.
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		// Redraws until the index differs from the first pick. For example, a first pick of 3
		// keeps drawing until it gets 0, 1, 2 or 4.
		while (true) {
			wave_select = UnityEngine.Random.Range(0, wave_intro.Length);
			if (wave_select != last_wave_select) {
				break;
			}
		}
		audio.clip = wave_intro[wave_select];
		if (wave_select == 0) subtitle.text = Language.Get("SUBTITLES_WAVE_LETSHAVE");
		else if (wave_select == 1) subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
		else if (wave_select == 2) subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
		else if (wave_select == 3) subtitle.text = Language.Get("SUBTITLES_WAVE_ZOMBIEHUNT");
		else if (wave_select == 4) subtitle.text = Language.Get("SUBTITLES_WAVE_KICKBUTT");
		Stuff.new_subtitle = true;
		audio.Play();
		// Started, not awaited, so this coroutine ends while the breath timer runs on its own.
		StartCoroutine_Auto(TakeaBreath(0));
	}
	/// <summary>
	/// Plays "okay" followed by two survive lines, then holds the lock for TakeaBreath(3), which is
	/// 5 seconds.
	/// </summary>
	public virtual IEnumerator SurviveIntro() {
		yield return new WaitForSeconds(1.5f);
		audio.clip = say_okay;
		subtitle.text = Language.Get("SUBTITLES_OKAY");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(0.6f);
		audio.clip = survive_intro[0];
		subtitle.text = Language.Get("SUBTITLES_SURVIVE_GASBOMBS");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		audio.clip = survive_intro[1];
		subtitle.text = Language.Get("SUBTITLES_SURVIVE_HOLDOFF");
		Stuff.new_subtitle = true;
		audio.Play();
		StartCoroutine_Auto(TakeaBreath(3));
	}
	/// <summary>
	/// Explains the gather goal in four or five steps; Stuff.equip[50] acts as a seen-before marker
	/// for the yellow-highlight explanation.
	/// </summary>
	public virtual IEnumerator GatherIntro() {
		yield return new WaitForSeconds(1.5f);
		audio.clip = gather_intro[0];
		subtitle.text = Language.Get("SUBTITLES_GATHER_NEEDSUPPLIES");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		audio.clip = gather_intro[1];
		subtitle.text = Language.Get("SUBTITLES_GATHER_HIGHLIGHTED");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(3.3f);
		audio.clip = gather_intro[2];
		subtitle.text = Language.Get("SUBTITLES_GATHER_BRINGBACK");
		Stuff.new_subtitle = true;
		audio.Play();
		// A zero marker means the highlight explanation has not been given. It is spoken once and
		// the marker is set to 100, so later gather missions announce the supply count instead.
		if (Stuff.equip[50] == 0) {
			yield return new WaitForSeconds(2.5f);
			audio.clip = gather_intro[3];
			subtitle.text = Language.Get("SUBTITLES_GATHER_YELLOW");
			Stuff.new_subtitle = true;
			audio.Play();
			Stuff.equip[50] = 100;
		}
		else {
			yield return new WaitForSeconds(2.5f);
			// A goal of 3 gives index 2, which selects gather_supply_count[2] and the "3 supplies"
			// subtitle.
			audio.clip = gather_supply_count[Stuff.gather_pickups_goal - 1];
			int supply_count_index = Stuff.gather_pickups_goal - 1;
			if (supply_count_index == 0) subtitle.text = Language.Get("SUBTITLES_GATHER_1SUPPLY");
			else if (supply_count_index == 1) subtitle.text = Language.Get("SUBTITLES_GATHER_2SUPPLY");
			else if (supply_count_index == 2) subtitle.text = Language.Get("SUBTITLES_GATHER_3SUPPLY");
			else if (supply_count_index == 3) subtitle.text = Language.Get("SUBTITLES_GATHER_4SUPPLY");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		yield return new WaitForSeconds(3.5f);
		audio.clip = gather_intro[4];
		subtitle.text = Language.Get("SUBTITLES_GATHER_GETGOING");
		Stuff.new_subtitle = true;
		audio.Play();
		StartCoroutine_Auto(TakeaBreath(0));
	}
	/// <summary>
	/// Same seen-before pattern as GatherIntro, using Stuff.equip[51] for the red-marker hint.
	/// TakeaBreath(5) keeps the radio quiet for 7 seconds afterwards.
	/// </summary>
	public virtual IEnumerator RescueIntro() {
		yield return new WaitForSeconds(1.5f);
		audio.clip = rescue_intro[0];
		subtitle.text = Language.Get("SUBTITLES_RESCUE_SOLDIERS");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		audio.clip = rescue_intro[1];
		subtitle.text = Language.Get("SUBTITLES_RESCUE_FINDSOLDIERS");
		Stuff.new_subtitle = true;
		audio.Play();
		if (Stuff.equip[51] == 0) {
			yield return new WaitForSeconds(2);
			audio.clip = rescue_intro[2];
			subtitle.text = Language.Get("SUBTITLES_RESCUE_RED");
			Stuff.new_subtitle = true;
			audio.Play();
			Stuff.equip[51] = 100;
		}
		StartCoroutine_Auto(TakeaBreath(5));
	}
	/// <summary>
	/// Chooses the defend briefing by Stuff.location and, on two maps, by
	/// levelInit.defend_target_select. On factory_B a value of 1 means the generator; on camp_A a
	/// value of 0 means food. An unlisted location speaks nothing and only starts the breath.
	/// </summary>
	public virtual IEnumerator DefendIntro() {
		yield return new WaitForSeconds(1.5f);
		string location = Stuff.location;
		if (location == "level_factory_B") {
			if (levelInit.defend_target_select == 1) {
				audio.clip = defend_intro_generator;
				subtitle.text = Language.Get("SUBTITLES_DEFEND_GENERATOR");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.8f);
				audio.clip = defend_intro_B_comp_gen[0];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_RUNNING");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.5f);
				audio.clip = defend_intro_B_comp_gen[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_NOISE");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(3);
				audio.clip = defend_intro_end[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTTHIS");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			else {
				audio.clip = defend_intro_food;
				subtitle.text = Language.Get("SUBTITLES_DEFEND_FOOD");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(3.2f);
				audio.clip = defend_intro_B_people_food[0];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_SMELL");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.8f);
				audio.clip = defend_intro_end[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTTHIS");
				Stuff.new_subtitle = true;
				audio.Play();
				// Range(0, 2) yields 0 or 1, so the "by any means" closer plays on about half the
				// runs.
				random_choice = UnityEngine.Random.Range(0, 2);
				if (random_choice == 0) {
					yield return new WaitForSeconds(2);
					audio.clip = defend_intro_end[2];
					subtitle.text = Language.Get("SUBTITLES_DEFEND_ANYMEANS");
					Stuff.new_subtitle = true;
					audio.Play();
				}
			}
		}
		else if (location == "level_highway_A") {
			audio.clip = defend_intro_bus;
			subtitle.text = Language.Get("SUBTITLES_DEFEND_BUS");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2.2f);
			audio.clip = defend_intro_B_people_food[0];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_SMELL");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(1.7f);
			audio.clip = defend_intro_end[0];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTPEOPLE");
			Stuff.new_subtitle = true;
			audio.Play();
			random_choice = UnityEngine.Random.Range(0, 2);
			if (random_choice == 0) {
				yield return new WaitForSeconds(1.5f);
				audio.clip = defend_intro_end[2];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_ANYMEANS");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		else if (location == "level_camp_A") {
			if (levelInit.defend_target_select == 0) {
				audio.clip = defend_intro_food;
				subtitle.text = Language.Get("SUBTITLES_DEFEND_FOOD");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(3.2f);
				audio.clip = defend_intro_B_people_food[0];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_SMELL");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.8f);
				audio.clip = defend_intro_end[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTTHIS");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			else {
				audio.clip = defend_intro_generator;
				subtitle.text = Language.Get("SUBTITLES_DEFEND_GENERATOR");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.8f);
				audio.clip = defend_intro_B_comp_gen[0];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_RUNNING");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.5f);
				audio.clip = defend_intro_B_comp_gen[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_NOISE");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(3);
				audio.clip = defend_intro_end[1];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTTHIS");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		else if (location == "level_city_street_A") {
			audio.clip = defend_intro_building;
			subtitle.text = Language.Get("SUBTITLES_DEFEND_BUILDING");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			audio.clip = defend_intro_B_people_food[0];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_SMELL");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(1.8f);
			audio.clip = defend_intro_end[0];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTPEOPLE");
			Stuff.new_subtitle = true;
			audio.Play();
			random_choice = UnityEngine.Random.Range(0, 2);
			if (random_choice == 0) {
				yield return new WaitForSeconds(2);
				audio.clip = defend_intro_end[2];
				subtitle.text = Language.Get("SUBTITLES_DEFEND_ANYMEANS");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		else if (location == "level_lab_A") {
			audio.clip = defend_intro_computer;
			subtitle.text = Language.Get("SUBTITLES_DEFEND_COMPUTER");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			audio.clip = defend_intro_B_comp_gen[0];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_RUNNING");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(1.5f);
			audio.clip = defend_intro_B_comp_gen[1];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_NOISE");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(3);
			audio.clip = defend_intro_end[1];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTTHIS");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		StartCoroutine_Auto(TakeaBreath(0));
	}
	/// <summary>
	/// Reuses the defend "smell" and "protect people" clips after the sniper-specific opener, with
	/// the same coin flip for the closer.
	/// </summary>
	public virtual IEnumerator SniperIntro() {
		yield return new WaitForSeconds(1.5f);
		audio.clip = sniper_intro;
		subtitle.text = Language.Get("SUBTITLES_SNIPER_CAR");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2.4f);
		audio.clip = defend_intro_B_people_food[0];
		subtitle.text = Language.Get("SUBTITLES_DEFEND_SMELL");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.8f);
		audio.clip = defend_intro_end[0];
		subtitle.text = Language.Get("SUBTITLES_DEFEND_PROTECTPEOPLE");
		Stuff.new_subtitle = true;
		audio.Play();
		random_choice = UnityEngine.Random.Range(0, 2);
		if (random_choice == 0) {
			yield return new WaitForSeconds(1.5f);
			audio.clip = defend_intro_end[2];
			subtitle.text = Language.Get("SUBTITLES_DEFEND_ANYMEANS");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		StartCoroutine_Auto(TakeaBreath(0));
	}
	/// <summary>
	/// The first group is unsolicited chatter, started only when no clip is playing, the lock is
	/// free and the mission is still running. Everything after it runs on every tick and relies on
	/// its own guard flags. Coroutines started here with no yield on the taken path finish within
	/// this call.
	/// </summary>
	public virtual void RadioUpdate() {
		radio_busy = Stuff.radio_busy;
		if (!Stuff.radio_busy && !audio.isPlaying && !Stuff.mission_failed && !Stuff.mission_complete) {
			FirstAlert();
			StartCoroutine_Auto(Praise());
			StartCoroutine_Auto(RunningAttack());
			ZombieSurround();
			StartCoroutine_Auto(Advice());
		}
		StartCoroutine_Auto(CheckGather());
		StartCoroutine_Auto(CheckRescue());
		CheckSurvive();
		StartCoroutine_Auto(CheckDefendSniper());
		OutAmmo();
		Boss();
		MissionFailed();
		StartCoroutine_Auto(MissionComplete());
	}
	/// <summary>
	/// Announces the first zombie sighting once per level, picking one of three lines at random
	/// with Range(0, 3).
	/// </summary>
	public virtual void FirstAlert() {
		if (zombiecount.first_zombie_alert && !first_alert_given && !Stuff.radio_busy) {
			first_alert_given = true;
			Stuff.radio_busy = true;
			random_choice = UnityEngine.Random.Range(0, 3);
			audio.clip = first_alert[random_choice];
			if (random_choice == 0) subtitle.text = Language.Get("SUBTITLES_ALERT_HERECOME");
			else if (random_choice == 1) subtitle.text = Language.Get("SUBTITLES_ALERT_CLOSINGIN");
			else if (random_choice == 2) subtitle.text = Language.Get("SUBTITLES_ALERT_BUNCH");
			Stuff.new_subtitle = true;
			audio.Play();
			StartCoroutine_Auto(TakeaBreath(0));
		}
	}
	/// <summary>
	/// Started every tick, so each branch sets its guard flag before its first yield; otherwise the
	/// next tick would start the same lines again.
	/// </summary>
	public virtual IEnumerator CheckGather() {
		if (Stuff.mission_type == "GATHER") {
			// A new carry begins a fresh hurry-up timer tagged with a new ID. The started flag
			// blocks another timer until a delivery clears it.
			if (Stuff.gather_is_carrying_pickup && !gather_hurryup_started) {
				gather_hurryup_started = true;
				gather_pickup_ID++;
				StartCoroutine_Auto(GatherHurryUpTimer(gather_pickup_ID));
			}
			// The "you got one" coaching plays only for the very first carry of the level, when
			// nothing has been delivered yet.
			if (Stuff.gather_is_carrying_pickup && Stuff.gather_pickups_received == 0 && !gather_said_first_pickup) {
				gather_said_first_pickup = true;
				yield return new WaitForSeconds(0.6f);
				audio.clip = gather_first_pickup[0];
				subtitle.text = Language.Get("SUBTITLES_GATHER_YOUGOT");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.5f);
				audio.clip = gather_first_pickup[1];
				subtitle.text = Language.Get("SUBTITLES_GATHER_BRINGBACK");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			// Consumes zombiecount's one-shot delivery flag, so each delivery is praised once.
			if (zombiecount.gather_pickup_received_RADIO && !Stuff.mission_complete) {
				zombiecount.gather_pickup_received_RADIO = false;
				yield return new WaitForSeconds(0.6f);
				audio.clip = praise[0];
				subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
				Stuff.new_subtitle = true;
				audio.Play();
				// Re-arms the hurry-up timer for the next carry.
				gather_hurryup_started = false;
				yield return new WaitForSeconds(1);
				// Only 1 to 3 remaining have clips. For example, 2 left gives index 1, which is
				// the "2 more" clip and subtitle.
				if (zombiecount.gather_pickups_left > 0) {
					audio.clip = notice_count[zombiecount.gather_pickups_left - 1];
					int pickups_left_index = zombiecount.gather_pickups_left - 1;
					if (pickups_left_index == 0) subtitle.text = Language.Get("SUBTITLE_STATUS_1MORE");
					else if (pickups_left_index == 1) subtitle.text = Language.Get("SUBTITLE_STATUS_2MORE");
					else if (pickups_left_index == 2) subtitle.text = Language.Get("SUBTITLE_STATUS_3MORE");
					Stuff.new_subtitle = true;
					audio.Play();
				}
			}
		}
	}
	/// <summary>
	/// Reacts to three soldier states once each: first hit, half dead, and the player hurting a
	/// soldier. The last one re-arms whenever Stuff.soldier_canyellat_Player goes false.
	/// </summary>
	public virtual IEnumerator CheckRescue() {
		if (Stuff.mission_type == "RESCUE") {
			if (Stuff.soldier_first_hit && !rescue_1stAlert_zombie) {
				rescue_1stAlert_zombie = true;
				yield return new WaitForSeconds(0.5f);
				random_choice = UnityEngine.Random.Range(0, 2);
				audio.clip = rescue_soldierhurt_zombie[random_choice];
				if (random_choice == 0) subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
				else if (random_choice == 1) subtitle.text = Language.Get("SUBTITLES_RESCUE_ZOMBIESFOUND");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			if (Stuff.soldier_halfdead && !rescue_2ndAlert_zombie) {
				rescue_2ndAlert_zombie = true;
				yield return new WaitForSeconds(0.5f);
				// Range(2, 4) gives 2 or 3, so the half-dead warning draws only from the second
				// half of the array.
				random_choice = UnityEngine.Random.Range(2, 4);
				audio.clip = rescue_soldierhurt_zombie[random_choice];
				if (random_choice == 2) subtitle.text = Language.Get("SUBTITLES_TOOLATE");
				else if (random_choice == 3) subtitle.text = Language.Get("SUBTITLES_RESCUE_TORN");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			// After each 0.5 s and 1 s wait, the line is spoken only if the radio is still silent
			// and the mission is still running. The clip is assigned even when it ends up skipped.
			if (Stuff.soldier_canyellat_Player && !rescue_yelled_at_player) {
				rescue_yelled_at_player = true;
				yield return new WaitForSeconds(0.5f);
				audio.clip = rescue_soldierhurt_player[0];
				if (!audio.isPlaying && !Stuff.mission_failed && !Stuff.mission_complete) {
					subtitle.text = Language.Get("SUBTITLES_RESCUE_BECAREFUL");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				yield return new WaitForSeconds(1);
				// Starts at 1 to skip the "be careful" clip just played; with three clips this
				// yields 1 or 2.
				random_choice = UnityEngine.Random.Range(1, rescue_soldierhurt_player.Length);
				audio.clip = rescue_soldierhurt_player[random_choice];
				if (!audio.isPlaying && !Stuff.mission_failed && !Stuff.mission_complete) {
					if (random_choice == 1) subtitle.text = Language.Get("SUBTITLES_RESCUE_YOURWEAPONS");
					else if (random_choice == 2) subtitle.text = Language.Get("SUBTITLES_RESCUE_SHOOTZOMBIES");
					Stuff.new_subtitle = true;
					audio.Play();
				}
			}
			if (!Stuff.soldier_canyellat_Player) rescue_yelled_at_player = false;
		}
	}
	/// <summary>
	/// Time calls for SURVIVE and RESCUE use windows wider than the 0.1 s poll, so a call is not
	/// missed. For example, the 30-second call can fire anywhere from 32 down to 28 seconds
	/// remaining.
	/// </summary>
	public virtual void CheckSurvive() {
		if (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE") {
			if (timer_ref.time_remaining <= 32 && timer_ref.time_remaining >= 28 && !audio.isPlaying && !time_30_said) {
				time_30_said = true;
				Stuff.radio_busy = true;
				audio.clip = time_30;
				subtitle.text = Language.Get("SUBTITLES_TIME_30");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(3));
			}
			if (timer_ref.time_remaining <= 16 && timer_ref.time_remaining >= 15 && !audio.isPlaying && !time_15_said) {
				time_15_said = true;
				Stuff.radio_busy = true;
				audio.clip = time_15;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_15S");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
			// Unlike the 30 and 15 second calls, this one does not wait for silence, so it cuts
			// off whatever clip is playing.
			if (timer_ref.time_remaining <= 11 && timer_ref.time_remaining >= 10 && !time_10_said) {
				time_10_said = true;
				Stuff.radio_busy = true;
				audio.clip = time_10;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_10S");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
			// Fires at the first tick under 6 seconds, with no lower bound.
			if (timer_ref.time_remaining < 6 && !countdown_played) {
				countdown_played = true;
				Stuff.radio_busy = true;
				audio.clip = time_5;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_5S");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(3));
			}
		}
	}
	/// <summary>
	/// Gives two one-time health warnings for the defended target and a re-armable scolding when
	/// the player hurts the car. The lock is taken before the first yield so idle chatter stays
	/// out.
	/// </summary>
	public virtual IEnumerator CheckDefendSniper() {
		if (Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER") {
			if (Stuff.defendtarget_50health && !defend_alert1_given && !audio.isPlaying) {
				defend_alert1_given = true;
				Stuff.radio_busy = true;
				audio.clip = defend_sniper_alert[0];
				subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
			if (Stuff.defendtarget_25health && !defend_alert2_given && !audio.isPlaying) {
				defend_alert2_given = true;
				Stuff.radio_busy = true;
				audio.clip = defend_sniper_alert[1];
				subtitle.text = Language.Get("SUBTITLES_TOOLATE");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
			if (Stuff.car_canyellat_Player && !sniper_yelled_at_player) {
				sniper_yelled_at_player = true;
				Stuff.radio_busy = true;
				yield return new WaitForSeconds(0.5f);
				audio.clip = sniper_becareful;
				if (!audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed) {
					subtitle.text = Language.Get("SUBTITLES_RESCUE_BECAREFUL");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				yield return new WaitForSeconds(1);
				// Range(0, 2) picks either car-damage line.
				random_choice = UnityEngine.Random.Range(0, sniper_carhurt_player.Length);
				audio.clip = sniper_carhurt_player[random_choice];
				if (!audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed) {
					if (random_choice == 0) subtitle.text = Language.Get("SUBTITLES_SNIPER_DONTSHOOT");
					else if (random_choice == 1) subtitle.text = Language.Get("SUBTITLES_SNIPER_CAR");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				StartCoroutine_Auto(TakeaBreath(0));
			}
			// Re-arms the car scolding once the shared flag drops.
			if (!Stuff.car_canyellat_Player) sniper_yelled_at_player = false;
		}
	}
	/// <summary>
	/// Runs only when the kill total has risen. For mission types other than SURVIVE, RESCUE, BOSS
	/// and GATHER it gives progress milestones. For example, with 20 enemies the 6th kill passes
	/// 20/4 = 5 and gives stage 1, the 11th kill passes 10 and gives stage 2, and 17, 18 and 19
	/// kills give the 3, 2, 1 remaining notices.
	/// </summary>
	public virtual IEnumerator Praise() {
		if (zombiecount.level_kills > current_infantry_kills && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying) {
			current_infantry_kills = zombiecount.level_kills;
			if (Stuff.mission_type != "SURVIVE" && Stuff.mission_type != "RESCUE" && Stuff.mission_type != "BOSS" && Stuff.mission_type != "GATHER") {
				if (zombiecount.level_kills > Stuff.total_enemies / 4 && status_steps == 0) {
					Stuff.radio_busy = true;
					status_steps = 1;
					yield return new WaitForSeconds(0.5f);
					audio.clip = praise[0];
					subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				else if (zombiecount.level_kills > Stuff.total_enemies / 2 && status_steps == 1) {
					Stuff.radio_busy = true;
					status_steps = 2;
					yield return new WaitForSeconds(0.5f);
					audio.clip = praise[1];
					subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
					Stuff.new_subtitle = true;
					audio.Play();
					yield return new WaitForSeconds(1);
					audio.clip = praise[3];
					subtitle.text = Language.Get("SUBTITLES_PRAISE_KEEPGOING");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				else if (Stuff.total_enemies - zombiecount.level_kills == 3) {
					Stuff.radio_busy = true;
					status_steps = 5;
					yield return new WaitForSeconds(0.5f);
					audio.clip = notice_count[2];
					subtitle.text = Language.Get("SUBTITLE_STATUS_3MORE");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				else if (Stuff.total_enemies - zombiecount.level_kills == 2) {
					Stuff.radio_busy = true;
					status_steps = 6;
					yield return new WaitForSeconds(0.5f);
					audio.clip = notice_count[1];
					subtitle.text = Language.Get("SUBTITLE_STATUS_2MORE");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				else if (Stuff.total_enemies - zombiecount.level_kills == 1) {
					Stuff.radio_busy = true;
					status_steps = 7;
					yield return new WaitForSeconds(0.5f);
					audio.clip = notice_count[0];
					subtitle.text = Language.Get("SUBTITLE_STATUS_1MORE");
					Stuff.new_subtitle = true;
					audio.Play();
				}
				// Set even when no milestone matched, so for these mission types the random praise
				// block below is skipped for this kill.
				praise_played = true;
			}
			// Random praise, used in practice for the four excluded mission types. A new headshot
			// takes priority over a plain kill.
			if (!Stuff.radio_busy && !praise_played) {
				yield return new WaitForSeconds(0.5f);
				if (zombiecount.level_headshots > current_headshots) {
					current_headshots = zombiecount.level_headshots;
					random_choice_2 = UnityEngine.Random.Range(0, praise_headshot.Length);
					audio.clip = praise_headshot[random_choice_2];
					// Fixing the roll at 0 means headshot praise is not subject to the one-in-four
					// chance that kill praise gets.
					random_choice = 0;
					// The time_remaining > 15 test keeps praise out of the last 15 seconds, where
					// the CheckSurvive countdown calls play.
					if (random_choice == 0 && !audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed && !Stuff.radio_busy && timer_ref.time_remaining > 15) {
						Stuff.radio_busy = true;
						if (random_choice_2 == 0) subtitle.text = Language.Get("SUBTITLES_PRAISE_NICESHOT");
						else if (random_choice_2 == 1) subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
						else if (random_choice_2 == 2) subtitle.text = Language.Get("SUBTITLES_PRAISE_EXCELLENT");
						Stuff.new_subtitle = true;
						audio.Play();
					}
				}
				else {
					random_choice_2 = UnityEngine.Random.Range(0, praise_infantry_kill.Length);
					audio.clip = praise_infantry_kill[random_choice_2];
					// Range(0, 4) gives a one-in-four chance of praising a plain kill.
					random_choice = UnityEngine.Random.Range(0, 4);
					if (random_choice == 0 && !audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed && !Stuff.radio_busy && timer_ref.time_remaining > 15) {
						Stuff.radio_busy = true;
						if (random_choice_2 == 0) subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
						else if (random_choice_2 == 1) subtitle.text = Language.Get("SUBTITLES_PRAISE_THATLL");
						Stuff.new_subtitle = true;
						audio.Play();
					}
				}
				praise_played = true;
			}
			// Starts after every counted kill, which frees the lock and clears praise_played 2
			// seconds later.
			StartCoroutine_Auto(TakeaBreath(0));
		}
	}
	/// <summary>
	/// Health bands: below 50 and above 20 gives medkit advice, 20 or less gives run advice, and 50
	/// or more re-arms both. At 15 health the first branch runs once to mark advice_played without
	/// speaking, and the next idle tick falls through to the run advice.
	/// </summary>
	public virtual IEnumerator Advice() {
		if (!(player.health >= 50) && !advice_played && !Stuff.radio_busy && timer_ref.time_remaining > 12) {
			if (!(player.health >= 50) && !(player.health <= 20)) {
				Stuff.radio_busy = true;
				audio.clip = advice[0];
				subtitle.text = Language.Get("SUBTITLES_ADVICE_HEALTHLOW");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1.2f);
				audio.clip = advice[1];
				subtitle.text = Language.Get("SUBTITLES_ADVICE_USEMEDKIT");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(2));
			}
			advice_played = true;
		}
		else if (!(player.health > 20) && !advice_played2 && !Stuff.radio_busy && timer_ref.time_remaining > 12) {
			Stuff.radio_busy = true;
			// Range(2, 4) picks one of the two low-health clips at indices 2 and 3.
			random_choice_2 = UnityEngine.Random.Range(2, 4);
			audio.clip = advice[random_choice_2];
			if (random_choice_2 == 2) subtitle.text = Language.Get("SUBTITLES_ADVICE_STARTRUNNING");
			else if (random_choice_2 == 3) subtitle.text = Language.Get("SUBTITLES_ADVICE_GETOUT");
			Stuff.new_subtitle = true;
			audio.Play();
			advice_played2 = true;
			StartCoroutine_Auto(TakeaBreath(2));
		}
		else if (!(player.health < 50)) {
			advice_played = false;
			advice_played2 = false;
		}
	}
	/// <summary>
	/// Warns once per level about running attacks; nothing resets dontstandstill_alert_given.
	/// </summary>
	public virtual IEnumerator RunningAttack() {
		if (zombiecount.runningattack_onplayer && !dontstandstill_alert_given) {
			dontstandstill_alert_given = true;
			Stuff.radio_busy = true;
			yield return new WaitForSeconds(0.5f);
			audio.clip = dontstandstill;
			subtitle.text = Language.Get("SUBTITLES_ADVICE_DONTSTAND");
			Stuff.new_subtitle = true;
			audio.Play();
			StartCoroutine_Auto(TakeaBreath(2));
		}
	}
	/// <summary>
	/// One-time warning about being surrounded, with no reset.
	/// </summary>
	public virtual void ZombieSurround() {
		if (zombiecount.zombie_surround && !dontsurround_alert_given) {
			dontsurround_alert_given = true;
			Stuff.radio_busy = true;
			audio.clip = dontsurround;
			subtitle.text = Language.Get("SUBTITLES_ADVICE_SURROUND");
			Stuff.new_subtitle = true;
			audio.Play();
			StartCoroutine_Auto(TakeaBreath(0));
		}
	}
	/// <summary>
	/// Repeats each time ammo runs out, because the flag clears when Stuff.out_of_ammo goes false.
	/// It is suppressed once Stuff.level_done_playing is set.
	/// </summary>
	public virtual void OutAmmo() {
		if (Stuff.out_of_ammo && !outofammo_played && !Stuff.level_done_playing) {
			outofammo_played = true;
			Stuff.radio_busy = true;
			audio.clip = outofammo;
			subtitle.text = Language.Get("SUBTITLES_ADVICE_NOAMMO");
			Stuff.new_subtitle = true;
			audio.Play();
			StartCoroutine_Auto(TakeaBreath(2));
		}
		else if (!Stuff.out_of_ammo) outofammo_played = false;
	}
	/// <summary>
	/// Consumes the shared boss flag only while no clip plays, so the announcement waits for the
	/// current line to finish.
	/// </summary>
	public virtual void Boss() {
		if (Stuff.boss_approaching && !audio.isPlaying) {
			Stuff.boss_approaching = false;
			StartCoroutine_Auto(BossApproaching());
		}
	}
	/// <summary>
	/// The soldier-down line plays once when health reaches 0 or below. The failure sequence starts
	/// once per level and holds the lock; SayMissionFailed never releases it.
	/// </summary>
	public virtual void MissionFailed() {
		if (!(player.health > 0) && !audio.isPlaying && !soldier_down_played && !Stuff.mission_complete) {
			soldier_down_played = true;
			audio.clip = soldier_down;
			subtitle.text = Language.Get("SUBTITLE_FAILED_SOLDIERDOWN");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		if (Stuff.mission_failed && !Stuff.mission_complete && !mission_failed_intro_played) {
			mission_failed_intro_played = true;
			Stuff.radio_busy = true;
			StartCoroutine_Auto(SayMissionFailed());
		}
	}
	/// <summary>
	/// DEFEND on highway_A and city_street_A ends with the "saved people" line and yield break, so
	/// the health-based endings below are not also tried that tick.
	/// </summary>
	public virtual IEnumerator MissionComplete() {
		if (levelInit.radio_mission_complete && !mission_complete_played && Stuff.mission_type == "DEFEND" && (Stuff.location == "level_highway_A" || Stuff.location == "level_city_street_A")) {
			mission_complete_played = true;
			Stuff.radio_busy = true;
			audio.clip = mission_complete[0];
			subtitle.text = Language.Get("INGAME_MISSIONCOMPLETE");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			audio.clip = mission_complete[5];
			subtitle.text = Language.Get("SUBTITLES_COMPLETE_SAVEDPEOPLE");
			Stuff.new_subtitle = true;
			audio.Play();
			yield break;
		}
		// Health above 20 gets a random upbeat closer from indices 1 to 3. Health of exactly 20 or
		// lower falls to the close-call line at index 4.
		if (levelInit.radio_mission_complete && !(player.health <= 20) && !mission_complete_played) {
			mission_complete_played = true;
			Stuff.radio_busy = true;
			audio.clip = mission_complete[0];
			subtitle.text = Language.Get("INGAME_MISSIONCOMPLETE");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			random_choice_2 = UnityEngine.Random.Range(1, 4);
			audio.clip = mission_complete[random_choice_2];
			if (random_choice_2 == 1) subtitle.text = Language.Get("SUBTITLES_COMPLETE_DIDNTKNOW");
			else if (random_choice_2 == 2) subtitle.text = Language.Get("SUBTITLES_COMPLETE_NOMATCH");
			else if (random_choice_2 == 3) subtitle.text = Language.Get("SUBTITLES_COMPLETE_AWESOME");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		else if (levelInit.radio_mission_complete && !(player.health > 20) && !mission_complete_played) {
			mission_complete_played = true;
			Stuff.radio_busy = true;
			audio.clip = mission_complete[0];
			subtitle.text = Language.Get("INGAME_MISSIONCOMPLETE");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			audio.clip = mission_complete[4];
			subtitle.text = Language.Get("SUBTITLES_COMPLETE_CLOSE");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}
	/// <summary>
	/// Clamps the extra time to at most 5, so the radio stays locked for 2 to 7 seconds. For
	/// example, moretime 3 gives 5 seconds before the lock and praise flag clear.
	/// </summary>
	public virtual IEnumerator TakeaBreath(int moretime) {
		if (moretime > 5) moretime = 5;
		yield return new WaitForSeconds(2 + moretime);
		Stuff.radio_busy = false;
		praise_played = false;
	}
	/// <summary>
	/// Nags at 20 and 40 seconds into a carry. Each nag is skipped if gather_pickup_ID has changed
	/// because a newer carry began, or if another clip is playing.
	/// </summary>
	public virtual IEnumerator GatherHurryUpTimer(int pickup_ID) {
		yield return new WaitForSeconds(20);
		if (pickup_ID == gather_pickup_ID) {
			// The clip is set before the silence check, so it replaces the AudioSource clip even
			// when the nag is skipped.
			audio.clip = gather_hurryup[0];
			if (!audio.isPlaying && !Stuff.mission_failed && !Stuff.mission_complete) {
				Stuff.radio_busy = true;
				subtitle.text = Language.Get("SUBTITLES_GATHER_JUST_NEED");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
		}
		yield return new WaitForSeconds(20);
		if (pickup_ID == gather_pickup_ID) {
			if (!audio.isPlaying && !Stuff.mission_failed && !Stuff.mission_complete) {
				Stuff.radio_busy = true;
				audio.clip = gather_hurryup[1];
				subtitle.text = Language.Get("SUBTITLES_GATHER_HURRY");
				Stuff.new_subtitle = true;
				audio.Play();
				yield return new WaitForSeconds(1);
				audio.clip = gather_hurryup[2];
				subtitle.text = Language.Get("SUBTITLES_GATHER_BRINGTHOSE");
				Stuff.new_subtitle = true;
				audio.Play();
				StartCoroutine_Auto(TakeaBreath(0));
			}
		}
	}
	/// <summary>
	/// Called only from Boss. Plays a heads-up, one of two boss lines, and, with Range(0, 3), a
	/// one-in-three chance of a third line, before releasing the lock.
	/// </summary>
	public virtual IEnumerator BossApproaching() {
		Stuff.radio_busy = true;
		audio.clip = headsup;
		subtitle.text = Language.Get("SUBTITLES_ADVICE_HEADSUP");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		random_choice_2 = UnityEngine.Random.Range(0, 2);
		audio.clip = boss_approaching[random_choice_2];
		if (random_choice_2 == 0) subtitle.text = Language.Get("SUBTITLES_BOSS_COMING");
		else if (random_choice_2 == 1) subtitle.text = Language.Get("SUBTITLES_BOSS_HEADED");
		Stuff.new_subtitle = true;
		audio.Play();
		random_choice = UnityEngine.Random.Range(0, 3);
		if (random_choice == 0) {
			yield return new WaitForSeconds(2);
			audio.clip = boss_approaching[2];
			subtitle.text = Language.Get("SUBTITLES_BOSS_MAD");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		StartCoroutine_Auto(TakeaBreath(0));
	}
	/// <summary>
	/// Plays the failure sting, then one of four random closers from Range(0, 4). It does not call
	/// TakeaBreath, so Stuff.radio_busy stays set for the rest of the level.
	/// </summary>
	public virtual IEnumerator SayMissionFailed() {
		yield return new WaitForSeconds(0.5f);
		audio.clip = mission_failed;
		subtitle.text = Language.Get("INGAME_MISSIONFAILED");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		random_choice_2 = UnityEngine.Random.Range(0, 4);
		audio.clip = mission_failed_end[random_choice_2];
		if (random_choice_2 == 0) subtitle.text = Language.Get("SUBTITLES_FAILED_NEXTTIME");
		else if (random_choice_2 == 1) subtitle.text = Language.Get("SUBTITLES_FAILED_SOMETIMES");
		else if (random_choice_2 == 2) subtitle.text = Language.Get("SUBTITLES_FAILED_TOUGH");
		else if (random_choice_2 == 3) subtitle.text = Language.Get("SUBTITLES_FAILED_NOTGOOD");
		Stuff.new_subtitle = true;
		audio.Play();
	}
}
