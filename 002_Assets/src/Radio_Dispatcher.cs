/*
 * Drives the radio voice-over: plays voice clips on this object's AudioSource and, for most clips,
 * writes a localized subtitle and raises Stuff.new_subtitle. Start resets the shared Stuff flags
 * and launches an intro coroutine chosen by Stuff.mission_type. Update then polls Stuff flags,
 * kill counters, player health and the timer each frame to pick approach warnings, kill praise and
 * progress reports, advice, countdowns and mission-end lines. Clips are kept from overlapping
 * mostly by audio.isPlaying checks and the shared Stuff.radio_busy flag. The three-part approach
 * announcement is a small state machine in play_approach_mode and played_step, which TakeaBreath
 * resets after a 1.5 s pause.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Radio_Dispatcher : MonoBehaviour {
	
	public PlayerHealth player;
	
	public level_INIT levelInit;
	
	public timer timer_ref;
	
	public AudioClip[] approaching_intro = new AudioClip[3];
	
	public AudioClip[] approaching_end = new AudioClip[3];
	
	public AudioClip approaching_content_soldier;
	
	public AudioClip approaching_content_aircraft;
	
	public AudioClip approaching_content_tanks;
	
	public AudioClip approaching_content_boss;
	
	/// <summary>
	/// Shared random roll reused by several branches. SayPraise reads it when it resumes one second
	/// after being started, so the value at that moment decides whether praise plays.
	/// </summary>
	public int random_choice;
	
	/// <summary>
	/// Set when an approach announcement is pending. While true, SayPraise stays silent, and the
	/// intro/content/end steps in Update advance one clip at a time.
	/// </summary>
	public bool play_approach;
	
	/// <summary>
	/// Current approach step: "intro", "content" or "end". TakeaBreath puts it back to "intro".
	/// </summary>
	public string play_approach_mode;
	
	public AudioClip[] wave_intro = new AudioClip[4];
	
	public int wave_select;
	
	public int last_wave_select;

	public AudioClip[] praise_headshot = new AudioClip[2];

	public AudioClip[] praise_infantry_kill = new AudioClip[2];

	public AudioClip outofammo;
	
	public bool outofammo_played;
	
	public AudioClip soldier_down;
	
	public bool soldier_down_played;

	public AudioClip mission_failed;

	public AudioClip[] mission_failed_end = new AudioClip[4];
	
	public bool mission_failed_intro_played;
	
	public AudioClip[] mission_complete = new AudioClip[6];
	
	public bool mission_complete_played;

	public AudioClip[] advice = new AudioClip[4];
	
	public bool advice_played;

	public bool advice_played2;
	
	public int select_advice;
	
	public AudioClip[] status = new AudioClip[7];
	
	/// <summary>
	/// Progress-report milestone from 0 to 7. Only the 1/4 and 1/2 reports require the previous
	/// step; steps 3 to 7 are set from the number of enemies left.
	/// </summary>
	public int status_steps;
	
	/// <summary>
	/// Set when a 1/4 or 1/2 status report starts. The next frame, Update clears it instead of
	/// advancing the approach sequence.
	/// </summary>
	public bool next_kill_report_status;
	
	public AudioClip objective_1st;
	
	public AudioClip objective_2nd;
	
	public AudioClip objective_sniper;
	
	public AudioClip objective_tank;
	
	public AudioClip objective_aircraft;
	
	public AudioClip objective_boss;
	
	public AudioClip objective_defend;
	
	public AudioClip alert_contact;
	
	public AudioClip[] sniper_on_roof = new AudioClip[2];
	
	public AudioClip takeout_aircraft;
	
	public AudioClip takeout_tank;

	public AudioClip time_intro;

	public AudioClip bombers_intro;

	public AudioClip time_60;

	public AudioClip time_30;

	public AudioClip time_15;

	public AudioClip time_10;

	public AudioClip time_5;
	
	public bool time_15_said;
	
	private bool time_10_said;
	
	/// <summary>
	/// Position in the TIME-mission chain: 0 waits for the 60 s window, 1 plays time_60, 2 waits
	/// for the 30 s window, 3 plays time_30, and 4 is done.
	/// </summary>
	public int timer_step;
	
	public bool countdown_played;
	
	public AudioClip confirm_sniper;
	
	public AudioClip confirm_aircraft;
	
	public AudioClip confirm_tank;
	
	public bool play_radio;
	
	/// <summary>
	/// Approach progress: 0 is idle, 1 means the intro is done, 2 means the content is done, and 3
	/// means the end clip is playing. TakeaBreath sets it back to 0.
	/// </summary>
	public int played_step;
	
	public int selected_number_intro;
	
	public int selected_number_end;
	
	/// <summary>
	/// Starts at 0, so the first random intro is always index 1 or 2. The do-while loops reroll
	/// until the pick differs from the last one.
	/// </summary>
	public int last_selected_number_intro;
	
	public int last_selected_number_end;
	
	/// <summary>
	/// Allows the special first-contact line only once per level. Start resets it.
	/// </summary>
	public bool first_say = true;
	
	/// <summary>
	/// Local copies of the Stuff kill counters. Update reacts when a Stuff counter is higher than
	/// its copy, then catches the copy up.
	/// </summary>
	public int current_infantry_kills;
	
	public int current_headshots;
	
	public int current_sniper_kills;
	
	public int current_aircraft_kills;
	
	public int current_tank_kills;
	
	public AudioClip defend_1st_message;

	public bool defend_1st_message_said;

	public AudioClip defend_1st_alert;

	public bool defend_1st_alert_said;

	public AudioClip defend_2nd_alert;

	public bool defend_2nd_alert_said;

	public AudioClip defend_3rd_alert;

	public bool defend_3rd_alert_said;

	public AudioClip defend_last_stand;

	public bool defend_last_stand_said;

	/// <summary>
	/// Defend thresholds, computed in Start. With enemy_win_points = 100, half is 50 and 3quarter
	/// is (int)(100 / 1.25f) = 80.
	/// </summary>
	public int defend_points_half;
	
	public int defend_points_3quarter;
	
	/// <summary>
	/// True from a headshot report until SayPraise finishes. It blocks the infantry-kill branch in
	/// Update meanwhile.
	/// </summary>
	public bool was_headshot;
	
	public UILabel subtitle;
	
	/// <summary>
	/// Subtitle that SayPraise shows if it actually plays the clip.
	/// </summary>
	public string praise_subtitle;
	
	/// <summary>
	/// Resolves scene references by object name and path, so objects named "Player", "INIT",
	/// "Timer" and the NGUI subtitle path must exist. If one is missing, GameObject.Find returns
	/// null and the GetComponent call throws.
	/// </summary>
	public virtual void Awake() {
		player = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		levelInit = GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
		timer_ref = GameObject.Find("Timer").GetComponent(typeof(timer)) as timer;
		subtitle = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel)) as UILabel;
	}
	
	/// <summary>
	/// Called every 0.5 s by InvokeRepeating from Start, so a change to Stuff.volume_voice is
	/// applied within half a second.
	/// </summary>
	public virtual void UpdateVolume() {
		audio.volume = Stuff.volume_voice * 1;
	}
	
	/// <summary>
	/// Clears the shared radio flags left over from a previous level before any intro starts.
	/// </summary>
	public virtual void Start() {
		InvokeRepeating("UpdateVolume", 0f, 0.5f);
		audio.clip = null;
		Stuff.boss_approaching = false;
		Stuff.take_out_tank = false;
		Stuff.take_out_aircraft = false;
		Stuff.sniper_on_roof = false;
		Stuff.enemy_approaching = false;
		first_say = true;
		Stuff.radio_busy = false;
		status_steps = 0;
		timer_step = 0;
		mission_complete_played = false;
		defend_points_half = Stuff.enemy_win_points / 2;
		// Integer division in the line above and a float division cast back to int here. See the
		// worked example on the fields.
		defend_points_3quarter = (int)(Stuff.enemy_win_points / 1.25f);
		time_15_said = false;
		time_10_said = false;
		// A mission type or clear type not listed here starts no intro at all.
		if (Stuff.mission_type == "WAVE") StartCoroutine(WaveIntro()); else if (Stuff.mission_type == "CLEAR") {
			switch (Stuff.clear_type) {
				case "SNIPER": StartCoroutine(ClearSniperIntro()); break;
				case "VEHICLE": StartCoroutine(ClearTankIntro()); break;
				case "AIRCRAFT": StartCoroutine(ClearAircraftIntro()); break;
			}
		} else if (Stuff.mission_type == "BOSS") StartCoroutine(BossIntro()); 
		else if (Stuff.mission_type == "DEFEND") StartCoroutine(DefendIntro());
		else if (Stuff.mission_type == "TIME") StartCoroutine(TimeIntro());
		// The radio object is placed at the player's position once. Nothing in this class moves it
		// again.
		transform.position = GameObject.Find("Player").transform.position;
	}
	
	/// <summary>
	/// Runs its checks in a fixed order each frame: approach requests, kill reports, ammo, death,
	/// failure, completion, advice, threat alerts, TIME countdown, kill confirmations and defend
	/// alerts. A later branch that calls audio.Play in the same frame replaces the clip an earlier
	/// one started.
	/// </summary>
	public virtual void Update() {
		// The first approach before any kill is announced either by the full three-part sequence
		// or by the short contact line, with a 50/50 chance.
		if (Stuff.enemy_approaching && played_step == 0 && Stuff.level_kills == 0 && first_say) {
			first_say = false;
			random_choice = UnityEngine.Random.Range(0, 2);
			if (random_choice == 0) {
				Stuff.radio_busy = true;
				play_approach_mode = "intro";
				play_approach = true;
				Stuff.enemy_approaching = false;
				play_radio = false;
			} else StartCoroutine(SayContact());
		} else if (Stuff.enemy_approaching && played_step == 0 && Stuff.level_kills > 0 && Stuff.total_enemies - Stuff.level_kills > 6 && timer_ref.time_remaining > 12) {
			Stuff.radio_busy = true;
			play_approach_mode = "intro";
			play_approach = true;
			Stuff.enemy_approaching = false;
			play_radio = false;
		} else {
			Stuff.enemy_approaching = false;
			play_radio = false;
		}
		// While health is 20 or less, or the player is out of ammo, the sequence pauses with
		// play_approach still set, and it resumes when those clear.
		if (play_approach && !(player.health <= 20) && !Stuff.out_of_ammo && !next_kill_report_status) {
			switch (play_approach_mode) {
				case "intro": 
					if (!audio.isPlaying && played_step == 0) {
						// Half the time the warning intro is skipped, but the state still moves on
						// to "content".
						random_choice = UnityEngine.Random.Range(0, 2);
						if (random_choice == 0) {
							do {
								selected_number_intro = UnityEngine.Random.Range(0, 3);
							} while (!((selected_number_intro != last_selected_number_intro)));
							last_selected_number_intro = selected_number_intro;
							audio.clip = approaching_intro[selected_number_intro];
							subtitle.text = Language.Get("SUBTITLE_ALERT_WARNING");
							Stuff.new_subtitle = true;
							audio.Play();
						}
						played_step = 1;
						play_approach_mode = "content";
					}
					break;
				case "content": 
					if (!audio.isPlaying && played_step == 1) {
						switch (Stuff.approach_type) {
							case "soldier": 
								audio.clip = approaching_content_soldier;
								subtitle.text = Language.Get("SUBTITLE_APPROACH_SOLDIERS");
								Stuff.new_subtitle = true;
								break;
							case "aircraft": 
								audio.clip = approaching_content_aircraft;
								subtitle.text = Language.Get("SUBTITLE_APPROACH_AIRCRAFT");
								Stuff.new_subtitle = true;
								break;
							case "tanks": 
								audio.clip = approaching_content_tanks;
								subtitle.text = Language.Get("SUBTITLE_APPROACH_TANK");
								Stuff.new_subtitle = true;
								break;
							case "boss": 
								audio.clip = approaching_content_boss;
								subtitle.text = Language.Get("SUBTITLE_APPROACH_BOSS");
								Stuff.new_subtitle = true;
								break;
						}
						audio.Play();
						played_step = 2;
						play_approach_mode = "end";
					}
					break;
				// The sign-off has no subtitle. TakeaBreath clears radio_busy and resets the
				// approach state 1.5 s later.
				case "end": 
					if (!audio.isPlaying && played_step == 2) {
						do {
							selected_number_end = UnityEngine.Random.Range(0, 3);
						} while (!((selected_number_end != last_selected_number_end)));
						last_selected_number_end = selected_number_end;
						audio.clip = approaching_end[selected_number_end];
						audio.Play();
						played_step = 3;
						Stuff.approach_type = "none";
						StartCoroutine(TakeaBreath());
					}
					break;
			}
		} else if (next_kill_report_status) next_kill_report_status = false;
		// Fires only once the radio is silent. Headshots made while a clip plays are not lost,
		// because current_headshots is updated only here. Several of them then produce a single
		// report.
		if (Stuff.level_headshots > current_headshots && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying) {
			current_headshots = Stuff.level_headshots;
			was_headshot = true;
			random_choice = 0;
			// Example with total_enemies = 20: 20 / 4 = 5, so the first report comes on the 6th
			// kill. The halfway report needs more than 10 kills and step 1. DEFEND missions skip
			// all progress reports.
			if (Stuff.level_kills > Stuff.total_enemies / 4 && status_steps == 0 && Stuff.mission_type != "DEFEND") {
				next_kill_report_status = true;
				was_headshot = false;
				status_steps = 1;
				audio.clip = status[0];
				subtitle.text = Language.Get("SUBTITLE_STATUS_DONTSTOP");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (Stuff.level_kills > Stuff.total_enemies / 2 && status_steps == 1 && Stuff.mission_type != "DEFEND") {
				next_kill_report_status = true;
				was_headshot = false;
				status_steps = 2;
				audio.clip = status[1];
				subtitle.text = Language.Get("SUBTITLE_STATUS_HALFWAY");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (Stuff.total_enemies - Stuff.level_kills == 5 && Stuff.mission_type != "DEFEND") {
				// Clearing play_approach cancels a pending approach so that SayPraise's check lets
				// the countdown line through.
				play_approach = false;
				status_steps = 3;
				audio.clip = status[2];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_5MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 4 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				status_steps = 4;
				audio.clip = status[3];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_4MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 3 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				status_steps = 5;
				audio.clip = status[4];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_3MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 2 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				status_steps = 6;
				audio.clip = status[5];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_2MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 1 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				status_steps = 7;
				audio.clip = status[6];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_1MORE");
				StartCoroutine(SayPraise());
			} else {
				// random_choice was set to 0 above, so this praise is left only to SayPraise's
				// remaining checks.
				audio.clip = praise_headshot[UnityEngine.Random.Range(0, 2)];
				praise_subtitle = Language.Get("SUBTITLE_PRAISE_SHOT");
				StartCoroutine(SayPraise());
			}
		} else if (Stuff.level_infantry_kills > current_infantry_kills && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying && !was_headshot) {
			current_infantry_kills = Stuff.level_infantry_kills;
			if (Stuff.level_kills > Stuff.total_enemies / 4 && status_steps == 0 && Stuff.mission_type != "DEFEND") {
				next_kill_report_status = true;
				random_choice = 0;
				status_steps = 1;
				audio.clip = status[0];
				subtitle.text = Language.Get("SUBTITLE_STATUS_DONTSTOP");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (Stuff.level_kills > Stuff.total_enemies / 2 && status_steps == 1 && Stuff.mission_type != "DEFEND") {
				next_kill_report_status = true;
				random_choice = 0;
				status_steps = 2;
				audio.clip = status[1];
				subtitle.text = Language.Get("SUBTITLE_STATUS_HALFWAY");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (Stuff.total_enemies - Stuff.level_kills == 5 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				random_choice = 0;
				status_steps = 3;
				audio.clip = status[2];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_5MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 4 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				random_choice = 0;
				status_steps = 4;
				audio.clip = status[3];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_4MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 3 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				random_choice = 0;
				status_steps = 5;
				audio.clip = status[4];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_3MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 2 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				random_choice = 0;
				status_steps = 6;
				audio.clip = status[5];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_2MORE");
				StartCoroutine(SayPraise());
			} else if (Stuff.total_enemies - Stuff.level_kills == 1 && Stuff.mission_type != "DEFEND") {
				play_approach = false;
				random_choice = 0;
				status_steps = 7;
				audio.clip = status[6];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_1MORE");
				StartCoroutine(SayPraise());
			} else {
				// A roll of 0 to 2 here means SayPraise plays the generic infantry praise only
				// when the roll is 0, about one time in three.
				random_choice = UnityEngine.Random.Range(0, 3);
				audio.clip = praise_infantry_kill[UnityEngine.Random.Range(0, 2)];
				praise_subtitle = Language.Get("SUBTITLE_PRAISE_JOB");
				StartCoroutine(SayPraise());
			}
		}
		// Not gated on audio.isPlaying, so the reload line replaces whatever is playing. It plays
		// once per out-of-ammo spell and is re-armed when Stuff.out_of_ammo clears.
		if (Stuff.out_of_ammo && !outofammo_played && !Stuff.level_done_playing) {
			outofammo_played = true;
			audio.clip = outofammo;
			subtitle.text = Language.Get("SUBTITLE_ADVICE_RELOAD");
			Stuff.new_subtitle = true;
			audio.Play();
		} else if (!Stuff.out_of_ammo) outofammo_played = false;
		// Played once. Nothing in this class resets soldier_down_played.
		if (!(player.health > 0) && !audio.isPlaying && !soldier_down_played && !Stuff.mission_complete) {
			soldier_down_played = true;
			audio.clip = soldier_down;
			subtitle.text = Language.Get("SUBTITLE_FAILED_SOLDIERDOWN");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		// Failure after death plays once, guarded by mission_failed_intro_played.
		if (Stuff.mission_failed && !Stuff.mission_complete && !mission_failed_intro_played && !(player.health > 0)) {
			mission_failed_intro_played = true;
			Stuff.radio_busy = true;
			StartCoroutine(SayMissionFailed());
		}
		// Failure in DEFEND with the player alive is guarded only by radio_busy. That flag is set
		// here, and SayMissionFailed does not clear it.
		if (Stuff.mission_failed && Stuff.mission_type == "DEFEND" && !(player.health <= 0) && !Stuff.radio_busy) {
			Stuff.radio_busy = true;
			StartCoroutine(SayMissionFailed());
		}
		if (Stuff.mission_type != "DEFEND") {
			// Finishing with 30 health or less picks from clips 0 to 2. Above 30 it picks from
			// clips 3 to 5, because Range(int, int) excludes its upper bound.
			if (levelInit.radio_mission_complete && !(player.health > 30) && !mission_complete_played) {
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[UnityEngine.Random.Range(0, 3)];
				// The subtitle is chosen by comparing clip references. If two slots held the same
				// clip, the first matching key would be used.
				if (audio.clip == mission_complete[0]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_CLOSEONE");
					Stuff.new_subtitle = true;
				} else if (audio.clip == mission_complete[1]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_BASE");
					Stuff.new_subtitle = true;
				} else if (audio.clip == mission_complete[2]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_WRONGGUY");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			} else if (levelInit.radio_mission_complete && !(player.health <= 30) && !mission_complete_played) {
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[UnityEngine.Random.Range(3, 6)];
				if (audio.clip == mission_complete[3]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_NOCHANCE");
					Stuff.new_subtitle = true;
				} else if (audio.clip == mission_complete[4]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_TOOEASY");
					Stuff.new_subtitle = true;
				} else if (audio.clip == mission_complete[5]) {
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_SHOOTINGLIKE");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			}
		} else if (Stuff.mission_type == "DEFEND") if (levelInit.radio_mission_complete && !(Stuff.current_enemy_points < defend_points_3quarter) && !mission_complete_played) {
			mission_complete_played = true;
			Stuff.radio_busy = true;
			audio.clip = mission_complete[UnityEngine.Random.Range(0, 3)];
			if (audio.clip == mission_complete[0]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_CLOSEONE");
				Stuff.new_subtitle = true;
			} else if (audio.clip == mission_complete[1]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_BASE");
				Stuff.new_subtitle = true;
			} else if (audio.clip == mission_complete[2]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_WRONGGUY");
				Stuff.new_subtitle = true;
			}
			audio.Play();
		} else if (levelInit.radio_mission_complete && !(Stuff.current_enemy_points >= defend_points_3quarter) && !mission_complete_played) {
			mission_complete_played = true;
			Stuff.radio_busy = true;
			audio.clip = mission_complete[UnityEngine.Random.Range(3, 6)];
			if (audio.clip == mission_complete[3]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_NOCHANCE");
				Stuff.new_subtitle = true;
			} else if (audio.clip == mission_complete[4]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_TOOEASY");
				Stuff.new_subtitle = true;
			} else if (audio.clip == mission_complete[5]) {
				subtitle.text = Language.Get("SUBTITLE_COMPLETE_SHOOTINGLIKE");
				Stuff.new_subtitle = true;
			}
			audio.Play();
		}
		// Two advice levels that re-arm only when health returns to 50 or more. Example: falling
		// from 60 to 40 gives the first advice, then 15 gives the second. If health falls straight
		// to 15, this branch marks advice_played without speaking, and the next frame plays the
		// second advice.
		if (!(player.health >= 50) && !advice_played && !Stuff.radio_busy && timer_ref.time_remaining > 12) {
			// The else-ifs below bind to the inner inventory check, so they also require health
			// strictly between 20 and 50. With both tech_inv entries at 0, nothing plays.
			if (!(player.health >= 50) && !(player.health <= 20)) if (Stuff.tech_inv[0] > 0 && Stuff.tech_inv[1] > 0) {
				select_advice = UnityEngine.Random.Range(0, 2);
				if (select_advice == 0) {
					audio.clip = advice[2];
					subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT1");
					Stuff.new_subtitle = true;
					audio.Play();
				} else if (select_advice == 1) {
					audio.clip = advice[0];
					subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE1");
					Stuff.new_subtitle = true;
					audio.Play();
				}
			} else if (Stuff.tech_inv[0] > 0 && Stuff.tech_inv[1] == 0) {
				audio.clip = advice[2];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT1");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (Stuff.tech_inv[0] == 0 && Stuff.tech_inv[1] > 0) {
				audio.clip = advice[0];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE1");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			advice_played = true;
		} else if (!(player.health > 20) && !advice_played2 && !Stuff.radio_busy && timer_ref.time_remaining > 12) {
			select_advice = UnityEngine.Random.Range(0, 2);
			if (select_advice == 0) {
				audio.clip = advice[3];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT2");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if (select_advice == 1) {
				audio.clip = advice[1];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE2");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			advice_played2 = true;
		} else if (!(player.health < 50)) {
			advice_played = false;
			advice_played2 = false;
		}
		// The request flag is consumed only when every gate passes. Once consumed, the warning
		// plays on a roll of 0 out of 0 to 2.
		if (Stuff.sniper_on_roof && !audio.isPlaying && !Stuff.radio_busy && timer_ref.time_remaining > 12 && !(player.health <= 0) && !Stuff.mission_complete) {
			Stuff.sniper_on_roof = false;
			random_choice = UnityEngine.Random.Range(0, 3);
			if (random_choice == 0 && !Stuff.radio_busy) {
				audio.clip = sniper_on_roof[UnityEngine.Random.Range(0, 2)];
				if (audio.clip == sniper_on_roof[0]) {
					subtitle.text = Language.Get("SUBTITLE_ALERT_SNIPER");
					Stuff.new_subtitle = true;
				} else if (audio.clip == sniper_on_roof[1]) {
					subtitle.text = Language.Get("SUBTITLE_ALERT_SNIPERROOF");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			}
		}
		// The aircraft warning, and the tank warning below, play on half of the consumed requests.
		if (Stuff.take_out_aircraft && !audio.isPlaying && !Stuff.radio_busy && timer_ref.time_remaining > 12 && !(player.health <= 0) && !Stuff.mission_complete) {
			Stuff.take_out_aircraft = false;
			random_choice = UnityEngine.Random.Range(0, 2);
			if (random_choice == 0) {
				audio.clip = takeout_aircraft;
				subtitle.text = Language.Get("SUBTITLE_ALERT_JET");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		if (Stuff.take_out_tank && !audio.isPlaying && !Stuff.radio_busy && timer_ref.time_remaining > 12 && !(player.health <= 0) && !Stuff.mission_complete) {
			Stuff.take_out_tank = false;
			random_choice = UnityEngine.Random.Range(0, 2);
			if (random_choice == 0) {
				audio.clip = takeout_tank;
				subtitle.text = Language.Get("SUBTITLE_ALERT_TANK");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		// The boss warning waits only for silence, not for radio_busy.
		if (Stuff.boss_approaching && !audio.isPlaying) {
			Stuff.boss_approaching = false;
			StartCoroutine(BossApproaching());
		}
		if (Stuff.mission_type == "TIME") {
			// Each window is 4 s wide. The announcement fires only if the radio is silent on some
			// frame inside it, and its follow-up number plays once the intro clip ends.
			if (timer_ref.time_remaining <= 62 && timer_ref.time_remaining >= 58 && !audio.isPlaying && timer_step == 0) {
				Stuff.radio_busy = true;
				audio.clip = bombers_intro;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_60S");
				Stuff.new_subtitle = true;
				audio.Play();
				timer_step = 1;
			} else if (!audio.isPlaying && timer_step == 1) {
				audio.clip = time_60;
				audio.Play();
				StartCoroutine(TakeaBreath());
				timer_step = 2;
			} else if (timer_ref.time_remaining <= 32 && timer_ref.time_remaining >= 28 && !audio.isPlaying && timer_step == 2) {
				Stuff.radio_busy = true;
				audio.clip = bombers_intro;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_30S");
				Stuff.new_subtitle = true;
				audio.Play();
				timer_step = 3;
			} else if (!audio.isPlaying && timer_step == 3) {
				audio.clip = time_30;
				audio.Play();
				StartCoroutine(TakeaBreath());
				timer_step = 4;
			} else if (timer_ref.time_remaining <= 16 && timer_ref.time_remaining >= 15 && !audio.isPlaying && !time_15_said) {
				audio.clip = time_15;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_15S");
				Stuff.new_subtitle = true;
				audio.Play();
				time_15_said = true;
			}
			// The 10 s and 5 s calls skip the isPlaying check and cut into any current clip.
			if (timer_ref.time_remaining <= 11 && timer_ref.time_remaining >= 10 && !time_10_said) {
				audio.clip = time_10;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_10S");
				Stuff.new_subtitle = true;
				audio.Play();
				time_10_said = true;
			}
			if (timer_ref.time_remaining < 6 && !countdown_played) {
				audio.clip = time_5;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_5S");
				Stuff.new_subtitle = true;
				audio.Play();
				countdown_played = true;
			}
		}
		// Confirmations go through SayPraise. It plays whatever audio.clip and praise_subtitle
		// hold when it resumes, so a later assignment within that second is what gets heard.
		if (Stuff.level_sniper_kills > current_sniper_kills && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying) {
			current_sniper_kills = Stuff.level_sniper_kills;
			random_choice = 0;
			audio.clip = confirm_sniper;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_SNIPER");
			StartCoroutine(SayPraise());
		}
		if (Stuff.level_aircraft_kills > current_aircraft_kills && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying) {
			current_aircraft_kills = Stuff.level_aircraft_kills;
			random_choice = 0;
			audio.clip = confirm_aircraft;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_AIRCRAFT");
			StartCoroutine(SayPraise());
		}
		if (Stuff.level_vehicle_kills > current_tank_kills && !Stuff.mission_complete && !Stuff.mission_failed && !audio.isPlaying) {
			current_tank_kills = Stuff.level_vehicle_kills;
			random_choice = 0;
			audio.clip = confirm_tank;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_TANK");
			StartCoroutine(SayPraise());
		}
		if (Stuff.mission_type == "DEFEND") {
			// Each breach alert plays once, immediately, when enemy points pass 0, then half, then
			// 3quarter. If several thresholds are crossed in one frame, all three start and only
			// the last clip is heard.
			if (!(Stuff.current_enemy_points <= 0) && !defend_1st_alert_said) {
				defend_1st_alert_said = true;
				audio.clip = defend_1st_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_BREACH");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			if (!(Stuff.current_enemy_points <= defend_points_half) && !defend_2nd_alert_said) {
				defend_2nd_alert_said = true;
				audio.clip = defend_2nd_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_BREACH");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			if (!(Stuff.current_enemy_points <= defend_points_3quarter) && !defend_3rd_alert_said) {
				defend_3rd_alert_said = true;
				audio.clip = defend_3rd_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_DEFENSESDOWN");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
	}
	
	/// <summary>
	/// Plays two different random lines from the four wave intros, 1 s and 2.5 s after start. The
	/// second pick is rerolled until it differs from the first.
	/// </summary>
	public virtual IEnumerator WaveIntro() {
		yield return new WaitForSeconds(1);
		wave_select = UnityEngine.Random.Range(0, 4);
		last_wave_select = wave_select;
		audio.clip = wave_intro[wave_select];
		if (audio.clip == wave_intro[0]) {
			subtitle.text = Language.Get("SUBTITLE_EYESOPEN");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[1]) {
			subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[2]) {
			subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[3]) {
			subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
			Stuff.new_subtitle = true;
		}
		audio.Play();
		// This fixed delay does not check audio.isPlaying, so the second Play replaces the first
		// clip if it is still running.
		yield return new WaitForSeconds(1.5f);
		do {
			wave_select = UnityEngine.Random.Range(0, 4);
		} while (!((wave_select != last_wave_select)));
		audio.clip = wave_intro[wave_select];
		if (audio.clip == wave_intro[0]) {
			subtitle.text = Language.Get("SUBTITLE_EYESOPEN");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[1]) {
			subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[2]) {
			subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
			Stuff.new_subtitle = true;
		} else if (audio.clip == wave_intro[3]) {
			subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
			Stuff.new_subtitle = true;
		}
		audio.Play();
	}
	
	public virtual IEnumerator SayContact() {
		yield return new WaitForSeconds(1);
		audio.clip = alert_contact;
		subtitle.text = Language.Get("SUBTITLE_ALERT_CONTACT");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	/// <summary>
	/// After 1 s, plays the clip already assigned by Update, but only if nothing else claimed the
	/// radio meanwhile and more than 15 s remain. was_headshot is cleared either way.
	/// </summary>
	public virtual IEnumerator SayPraise() {
		yield return new WaitForSeconds(1);
		if (!play_approach && random_choice == 0 && !audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed && !Stuff.radio_busy && timer_ref.time_remaining > 15) {
			audio.Play();
			subtitle.text = praise_subtitle;
			Stuff.new_subtitle = true;
		}
		was_headshot = false;
	}
	
	/// <summary>
	/// Ends an announcement: after 1.5 s it frees the radio and re-arms the approach state machine
	/// for the next request.
	/// </summary>
	public virtual IEnumerator TakeaBreath() {
		yield return new WaitForSeconds(1.5f);
		Stuff.radio_busy = false;
		played_step = 0;
		play_approach = false;
		play_approach_mode = "intro";
	}
	
	/// <summary>
	/// Plays the failure line after 0.5 s, then one of four random endings 1.5 s later.
	/// </summary>
	public virtual IEnumerator SayMissionFailed() {
		yield return new WaitForSeconds(0.5f);
		audio.clip = mission_failed;
		subtitle.text = Language.Get("SUBTITLE_FAILED");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = mission_failed_end[UnityEngine.Random.Range(0, 4)];
		if (audio.clip == mission_failed_end[0]) {
			subtitle.text = Language.Get("SUBTITLE_FAILED_GETBACK");
			Stuff.new_subtitle = true;
		} else if (audio.clip == mission_failed_end[1]) {
			subtitle.text = Language.Get("SUBTITLE_FAILED_NEXTTIME");
			Stuff.new_subtitle = true;
		} else if (audio.clip == mission_failed_end[2]) {
			subtitle.text = Language.Get("SUBTITLE_FAILED_WASNTDAY");
			Stuff.new_subtitle = true;
		} else if (audio.clip == mission_failed_end[3]) {
			subtitle.text = Language.Get("SUBTITLE_FAILED_BUTTSKICKED");
			Stuff.new_subtitle = true;
		}
		audio.Play();
	}
	
	/// <summary>
	/// The shared objective sequence starts at 1 s, 2.5 s and 3.6 s, with the last clip naming the
	/// target. The Tank, Aircraft, Boss and Defend intros below differ only in that final clip and
	/// subtitle.
	/// </summary>
	public virtual IEnumerator ClearSniperIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_sniper;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_SNIPER");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	public virtual IEnumerator ClearTankIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_tank;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_TANKS");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	public virtual IEnumerator ClearAircraftIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_aircraft;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_AIRCRAFT");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	public virtual IEnumerator BossIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_boss;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_BOSS");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	public virtual IEnumerator DefendIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_defend;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_DEFEND");
		Stuff.new_subtitle = true;
		audio.Play();
	}

	/// <summary>
	/// Runs the same three approach parts as Update, but on fixed 1 s waits instead of waiting for
	/// each clip to end, and without the no-repeat reroll. It finishes the same way, with
	/// played_step 3 and TakeaBreath.
	/// </summary>
	public virtual IEnumerator BossApproaching() {
		Stuff.radio_busy = true;
		selected_number_intro = UnityEngine.Random.Range(0, 3);
		audio.clip = approaching_intro[selected_number_intro];
		subtitle.text = Language.Get("SUBTITLE_ALERT_WARNING");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		audio.clip = approaching_content_boss;
		subtitle.text = Language.Get("SUBTITLE_APPROACH_BOSS");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		selected_number_end = UnityEngine.Random.Range(0, 3);
		audio.clip = approaching_end[selected_number_end];
		audio.Play();
		played_step = 3;
		Stuff.approach_type = "none";
		StartCoroutine(TakeaBreath());
	}
	
	/// <summary>
	/// Single TIME-mission intro line, played 1 s after Start.
	/// </summary>
	public virtual IEnumerator TimeIntro() {
		yield return new WaitForSeconds(1);
		audio.clip = time_intro;
		subtitle.text = Language.Get("SUBTITLE_BOMBERS_INTRO");
		Stuff.new_subtitle = true;
		audio.Play();
	}
}
