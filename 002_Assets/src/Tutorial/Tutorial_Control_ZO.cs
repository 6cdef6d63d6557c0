/*
 * Runs the tutorial scene as a chain of timed narration steps. Each step coroutine plays voice
 * clips with matching localized subtitles, shows or hides UI hints, and usually ends by raising a
 * start flag. Update polls those flags every frame, together with the player's health, rotation,
 * position and ammo, shared Stuff values and Zombie_Count state. When a flag's condition holds,
 * Update clears the flag or sets a guard before it starts the next coroutine, so that transition
 * is taken only once. Awake hides the tutorial UI, Start plays the opening lines, and Step_180
 * writes the closing inventory into Stuff and loads the war_map scene.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class Tutorial_Control_ZO : MonoBehaviour
{
    /// <summary>
    /// Awake replaces this with the Zombie_Count found on "_SuperSpawner" when that object exists.
    /// Update reads its kill and death flags every frame, so it must resolve to a component.
    /// </summary>
    public Zombie_Count zombiecount;
    public PlayerHealth player;
    public GameObject fade_black;
    public music_player musicplayer;
    public GameObject player_transform;
    public PlayerWeapons player_weapons;
    public GunScript gun_script;
    public GameObject gun;
    public GameObject stair_blocker;
    public button_equipment grenade_equipscript;
    public bool _________________;
    public GameObject medkit_button;
    public GameObject grenade_button;
    public GameObject nextgun;
    public GameObject buyammo_button;
    public GameObject arrow_buyammo;
    public GameObject zombie_killcount;
    public GameObject arrow_medkit;
    public GameObject rightscreen;
    public GameObject arrow_rightscreen;
    public GameObject leftscreen;
    public GameObject arrow_leftscreen;
    public GameObject arrow_grenade;
    public UILabel label_zcounter;
    public GameObject button180_left;
    public GameObject button180_right;
    public GameObject button180_left_arrow;
    public GameObject button180_right_arrow;
    /// <summary>
    /// Set by the shared click handler of both 180 buttons. Update reads it only while
    /// Step_045_start is raised.
    /// </summary>
    public bool button180_clicked = false;
    public Waypoint gun_waypoint;
    public Waypoint exit_waypoint;
    /// <summary>
    /// One-shot guard for the medkit stage. Without it, Step_030 would be restarted on every frame
    /// that health stays at 100 or more.
    /// </summary>
    public bool Step_020_end;
    /// <summary>
    /// The Step_..._start flags below are raised by a step coroutine when its narration is done.
    /// Update consumes each one, clears it, and starts the following step.
    /// </summary>
    public bool Step_030_start = false;
    public bool Step_040_start = false;
    public bool Step_045_start = false;
    public bool Step_050_start = false;
    public bool Step_060_start = false;
    public bool Step_070_start = false;
    public bool Step_080_start = false;
    public bool Step_090_start = false;
    public bool Step_100_start = false;
    public bool Step_110_start = false;
    public bool Step_120_played = false;
    public bool Step_150_start = false;
    /// <summary>
    /// These guards are set the first time their trigger is seen, so the matching voice line or
    /// step runs only once even though its trigger stays true.
    /// </summary>
    public bool last_zombie_triggered = false;
    public bool zombie3rd_A_audioplayed = false;
    public bool zombie3rd_B_audioplayed = false;
    public bool zombie4th_audioplayed = false;
    public bool thatwasbad = false;
    /// <summary>
    /// Optional hints that Step_090, Step_110 and Step_120 switch on. Unity's null check skips any
    /// that are unassigned or destroyed.
    /// </summary>
    public GameObject down_icon_1;
    public GameObject down_icon_2;
    public GameObject down_icon_3;
    public bool ___________________;
    public AudioClip gun_pickup_sound;
    public AudioClip okay;
    public AudioClip goodjob;
    public AudioClip greatjob;
    public AudioClip excellentwork;
    public AudioClip A_wakeup_A;
    public AudioClip B_wakeup_B;
    public AudioClip C_areyouokay;
    public AudioClip D_haveyoubeenbitten;
    public AudioClip E_here;
    public AudioClip F_useamedkit;
    public AudioClip G_imgonnahelpyou;
    public AudioClip H_butfirstletseemove;
    public AudioClip I_dragrightscreen;
    public AudioClip J_trytowalk;
    public AudioClip K_useleftsidescreen;
    public AudioClip L_gladyoureokay;
    public AudioClip M_nowgofindweapon;
    public AudioClip N_lockload;
    public AudioClip O_zombiehuntingtime;
    public AudioClip P_pushbuttontofire;
    public AudioClip Q_youroutofammo;
    public AudioClip R_usebuttonbuyammo;
    public AudioClip S_yourgunwillreload;
    public AudioClip T_butyoucanalsouse;
    public AudioClip U_tryreloading;
    public AudioClip V_letsgetgoing;
    public AudioClip W_godownstairs;
    public AudioClip X_staysharp;
    public AudioClip Y_shootthatzombie;
    public AudioClip Z_keepgoingdown;
    public AudioClip A_exitistoleft;
    public AudioClip B_carefulhearzombies;
    public AudioClip C_usebuttontoaim;
    public AudioClip D_takeoutzombies;
    public AudioClip E_niceshot;
    public AudioClip F_letskeepgoing;
    public AudioClip G_thiszombielookstough;
    public AudioClip H_timetokickbutt;
    public AudioClip I_usegrenade;
    public AudioClip J_thatwasawesome;
    public AudioClip K_thatwasnotgood;
    public AudioClip L_tryanothergrenade;
    public AudioClip M_nowletsgetbackcamp;
    public AudioClip L_180buttons;
    public AudioClip Z_aimweapon;
    public AudioClip Z_manualshooting;
    /// <summary>
    /// Awake overwrites whatever the inspector assigns here with the label found by scene path.
    /// </summary>
    public UILabel subtitle;

    public virtual void Awake()
    {
        // Find is called twice, once to test and once to fetch. If the object is absent, the
        // inspector value is kept.
        if (GameObject.Find("MusicPlayer"))
        {
            musicplayer = GameObject.Find("MusicPlayer").GetComponent(typeof(music_player)) as music_player;
        }
        if (GameObject.Find("_SuperSpawner"))
        {
            zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
        }
        // These preset equipment entries in the shared Stuff store are values Step_180 and
        // Step_190 later overwrite or restore. The values are kept exactly as they stand.
        Stuff.tech_slot_equipped[14] = "23086752";
        Stuff.equip[3] = 1;
        Stuff.equip[23] = 23;
        Stuff.tech_slot_equipped[15] = "47289143";
        Stuff.equip[5] = 1;
        Stuff.equip[25] = 25;
        // Every hint the tutorial reveals later starts hidden here, so the steps can enable them
        // one at a time.
        medkit_button.SetActive(false);
        grenade_button.SetActive(false);
        nextgun.SetActive(false);
        // The buy-ammo button is not deactivated. It is parked at local y 400 until Step_070 moves
        // it to y -60.
        Vector3 buyammo_position = buyammo_button.transform.localPosition;
        buyammo_position.y = 400;
        buyammo_button.transform.localPosition = buyammo_position;
        arrow_buyammo.SetActive(false);
        zombie_killcount.SetActive(false);
        rightscreen.SetActive(false);
        arrow_rightscreen.SetActive(false);
        leftscreen.SetActive(false);
        arrow_leftscreen.SetActive(false);
        button180_left.SetActive(false);
        button180_right.SetActive(false);
        button180_left_arrow.SetActive(false);
        button180_right_arrow.SetActive(false);
        // A chained assignment gives both 180 buttons the same handler, so clicking either one
        // sets the flag.
        UIEventListener.Get(button180_left).onClick = UIEventListener.Get(button180_right).onClick = go => button180_clicked = true;
        // Both waypoints stay hidden until Step_050 (gun) and Step_130 (exit) turn them on.
        gun_waypoint.DisplayStyle = Waypoint.Display.None;
        exit_waypoint.DisplayStyle = Waypoint.Display.None;
        // This assumes the NGUI hierarchy exists. Find returns null otherwise, and the
        // GetComponent call then fails.
        subtitle = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel)) as UILabel;
    }

    public virtual IEnumerator Start()
    {
        // The player starts hurt at 20 and with an empty gun. Update keeps health from dropping
        // below 20, and reaching 100 through the medkit is what advances the tutorial.
        player.health = 20;
        gun_script.ammoLeft = 0;
        Stuff.mg_player_array[10] = 5000;
        Stuff.mg_bin_array[4] = 56547;
        Stuff.mg_bin_array[5] = 50987;
        Stuff.selected_item = "3454370";
        // Each line follows the same pattern: swap the clip on this object's AudioSource, set the
        // localized subtitle, flag Stuff.new_subtitle, then play. Playing a new clip cuts off the
        // previous one, so the waits are what space the lines apart.
        yield return new WaitForSeconds(0.6f);
        audio.clip = A_wakeup_A;
        subtitle.text = Language.Get("TUTORIAL_WAKEUP");
        Stuff.new_subtitle = true;
        audio.Play();
        // Fades the black overlay to alpha 0 over 3 seconds after a 1 second delay, so the screen
        // clears while the wake-up lines play. Step_030 later deactivates the overlay.
        iTween.FadeTo(fade_black, iTween.Hash("alpha", 0, "time", 3, "delay", 1, "easetype", iTween.EaseType.easeInOutSine));
        yield return new WaitForSeconds(1.7f);
        audio.clip = B_wakeup_B;
        subtitle.text = Language.Get("TUTORIAL_WAKEUP");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.4f);
        audio.clip = C_areyouokay;
        subtitle.text = Language.Get("TUTORIAL_AREYOUOKAY");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.4f);
        audio.clip = D_haveyoubeenbitten;
        subtitle.text = Language.Get("TUTORIAL_BITTEN");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.7f);
        audio.clip = E_here;
        subtitle.text = Language.Get("TUTORIAL_HERE");
        Stuff.new_subtitle = true;
        audio.Play();
        // Shows the medkit button alongside the "here" line. Using it is what pushes health to 100
        // and triggers Step_030 in Update.
        medkit_button.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        audio.clip = F_useamedkit;
        subtitle.text = Language.Get("TUTORIAL_MEDKIT");
        Stuff.new_subtitle = true;
        audio.Play();
    }

    public virtual void Update()
    {
        // Acts as a health floor. Any value under 20 is reset to 20 every frame, so the player can
        // be hurt but never drops below the starting value.
        if (!(player.health >= 20))
        {
            player.health = 20;
        }
        // Uses the legacy active property. While the kill counter is visible, the label is rebuilt
        // each frame as kills over 4, for example 2 kills gives "2/4".
        if (zombie_killcount.active)
        {
            label_zcounter.text = (RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, zombiecount.level_kills), "/4"));
        }
        // Fires once, the first frame health is 100 or more, which in this scene follows the
        // medkit use enabled by Start.
        if (!(player.health < 100) && !Step_020_end)
        {
            Step_020_end = true;
            arrow_medkit.SetActive(false);
            StartCoroutine(Step_030());
        }
        if (Step_030_start)
        {
            // Advances when the yaw is strictly between 2 and 10 degrees or strictly between 350
            // and 358. For example, 5 or 355 advances, while 0, 1 or 180 does not.
            if (!(player_transform.transform.eulerAngles.y <= 2) && player_transform.transform.eulerAngles.y < 10 || !(player_transform.transform.eulerAngles.y >= 358) && !(player_transform.transform.eulerAngles.y <= 350))
            {
                Step_030_start = false;
                StartCoroutine(Step_040());
            }
        }
        if (Step_040_start)
        {
            // Advances once the player leaves the box x in [-84, -83], z in [-74, -73]. For
            // example, x -83.5, z -73.5 stays, while x -82 or z -72 advances.
            if (player_transform.transform.position.x > -83 || player_transform.transform.position.x < -84 || player_transform.transform.position.z < -74 || !(player_transform.transform.position.z <= -73))
            {
                Step_040_start = false;
                StartCoroutine(Step_045());
            }
        }
        if (Step_045_start && button180_clicked)
        {
            Step_045_start = false;
            StartCoroutine(Step_050());
        }
        if (Step_050_start && Stuff.Tutorial_pickup_gun)
        {
            Step_050_start = false;
            StartCoroutine(Step_060());
        }
        // Requires silence as well, so the next instruction does not cut off a line still playing.
        if (Step_060_start && Stuff.out_of_ammo && !audio.isPlaying)
        {
            Step_060_start = false;
            StartCoroutine(Step_070());
        }
        // Buying ammo calls Step_080 directly rather than as a coroutine, because Step_080 itself
        // has no waits.
        if (Step_070_start && Stuff.Tutorial_boughtammo)
        {
            Step_070_start = false;
            Step_080();
        }
        if (Step_080_start && gun_script.ammoLeft > 0 && !audio.isPlaying)
        {
            Step_080_start = false;
            StartCoroutine(Step_090());
        }
        // This and the later zombie triggers read shared Stuff flags and Zombie_Count death flags,
        // so their timing depends on the player reaching the trigger areas and killing zombies.
        if (Step_090_start && Stuff.Tutorial_trigger_1stzombie && !audio.isPlaying)
        {
            Step_090_start = false;
            StartCoroutine(Step_100());
        }
        if (Step_100_start && zombiecount.Tutorial_1stzombie_dead)
        {
            Step_100_start = false;
            StartCoroutine(Step_110());
        }
        if (Step_110_start && Stuff.Tutorial_trigger_2nd && !audio.isPlaying)
        {
            Step_110_start = false;
            StartCoroutine(Step_120());
        }
        // Guarded by Step_120_played rather than by a start flag. It can fire as soon as the third
        // trigger is set and the audio is silent, whichever step is current.
        if (!Step_120_played && Stuff.Tutorial_trigger_3rd && !audio.isPlaying)
        {
            Step_120_played = true;
            StartCoroutine(Step_130());
        }
        // The two third-stage zombies each get their own praise line, guarded separately so either
        // order works.
        if (zombiecount.Tutorial_3rdZombieA_dead && !zombie3rd_A_audioplayed)
        {
            zombie3rd_A_audioplayed = true;
            StartCoroutine(Step_140());
        }
        if (zombiecount.Tutorial_3rdZombieB_dead && !zombie3rd_B_audioplayed)
        {
            zombie3rd_B_audioplayed = true;
            StartCoroutine(Step_150());
        }
        // Step_150_start is used here as the one-shot guard. Step_160 starts once, on the first
        // frame that both third-stage zombies are dead.
        if (!Step_150_start && zombiecount.Tutorial_3rdZombieB_dead && zombiecount.Tutorial_3rdZombieA_dead)
        {
            Step_150_start = true;
            StartCoroutine(Step_160());
        }
        if (!last_zombie_triggered && Stuff.Tutorial_trigger_4th)
        {
            last_zombie_triggered = true;
            StartCoroutine(Step_170());
        }
        if (zombiecount.Tutorial_4thzombie_dead && !zombie4th_audioplayed)
        {
            zombie4th_audioplayed = true;
            StartCoroutine(Step_180());
        }
        // The grenade click counter is reset to 0, so one batch of clicks starts Step_190 only
        // once until the grenade is used again.
        if (zombiecount.times_grenadebutton_clicked > 0)
        {
            zombiecount.times_grenadebutton_clicked = 0;
            thatwasbad = true;
            arrow_grenade.SetActive(false);
            StartCoroutine(Step_190());
        }
    }

    public virtual IEnumerator Step_030()
    {
        // The overlay has finished fading in Start by now, so it is simply switched off.
        fade_black.SetActive(false);
        yield return new WaitForSeconds(1.2f);
        audio.clip = okay;
        subtitle.text = Language.Get("STORE_OKAY");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(0.7f);
        audio.clip = G_imgonnahelpyou;
        subtitle.text = Language.Get("TUTORIAL_IMGOING");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.6f);
        audio.clip = H_butfirstletseemove;
        subtitle.text = Language.Get("TUTORIAL_BUTFIRST");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(2);
        audio.clip = I_dragrightscreen;
        subtitle.text = Language.Get("TUTORIAL_DRAGRIGHT");
        Stuff.new_subtitle = true;
        audio.Play();
        rightscreen.SetActive(true);
        arrow_rightscreen.SetActive(true);
        // Turning Stuff.Tutorial_controls_ON on together with the right-screen hint lets the
        // player look around. The flag raised next lets Update watch the yaw.
        Stuff.Tutorial_controls_ON = true;
        Step_030_start = true;
    }

    public virtual IEnumerator Step_040()
    {
        yield return new WaitForSeconds(1.5f);
        rightscreen.SetActive(false);
        arrow_rightscreen.SetActive(false);
        audio.clip = goodjob;
        subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(0.7f);
        audio.clip = J_trytowalk;
        subtitle.text = Language.Get("TUTORIAL_TRYWALK");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        audio.clip = K_useleftsidescreen;
        subtitle.text = Language.Get("TUTORIAL_USELEFT");
        Stuff.new_subtitle = true;
        audio.Play();
        leftscreen.SetActive(true);
        arrow_leftscreen.SetActive(true);
        // The left-side stick is enabled only now, once the walking hint is shown.
        Stuff.turn_off_stick = false;
        Step_040_start = true;
    }

    public virtual IEnumerator Step_045()
    {
        yield return new WaitForSeconds(1);
        leftscreen.SetActive(false);
        arrow_leftscreen.SetActive(false);
        audio.clip = greatjob;
        subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1);
        // Both 180 buttons and their arrows appear together. Step_050 hides only the arrows, so
        // the buttons stay usable.
        button180_left.SetActive(true);
        button180_right.SetActive(true);
        button180_left_arrow.SetActive(true);
        button180_right_arrow.SetActive(true);
        audio.clip = L_180buttons;
        subtitle.text = Language.Get("TUTORIAL_BUTTON180");
        Stuff.new_subtitle = true;
        audio.Play();
        Step_045_start = true;
    }

    public virtual IEnumerator Step_050()
    {
        yield return new WaitForSeconds(0.6f);
        button180_left_arrow.SetActive(false);
        button180_right_arrow.SetActive(false);
        audio.clip = excellentwork;
        subtitle.text = Language.Get("SUBTITLES_PRAISE_EXCELLENT");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1);
        audio.clip = L_gladyoureokay;
        subtitle.text = Language.Get("TUTORIAL_GLAD");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.3f);
        audio.clip = M_nowgofindweapon;
        subtitle.text = Language.Get("TUTORIAL_FINDWEAPON");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        // The gun waypoint appears only when the gun is off screen. Update then waits for
        // Stuff.Tutorial_pickup_gun.
        gun_waypoint.DisplayStyle = Waypoint.Display.AlwaysIfNotOnScreen;
        Step_050_start = true;
    }

    public virtual IEnumerator Step_060()
    {
        audio.clip = gun_pickup_sound;
        audio.Play();
        // Both weapon slots get the same gun object. Disabling the stair blocker opens the way
        // down to the zombies.
        player_weapons.weapons[0] = gun;
        player_weapons.weapons[1] = gun;
        stair_blocker.SetActive(false);
        yield return new WaitForSeconds(0.7f);
        audio.clip = N_lockload;
        subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.2f);
        audio.clip = O_zombiehuntingtime;
        subtitle.text = Language.Get("SUBTITLES_WAVE_ZOMBIEHUNT");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(2);
        // Step_070 is chained directly after the pickup lines rather than through the out-of-ammo
        // poll in Update.
        StartCoroutine(Step_070());
    }

    public virtual IEnumerator Step_070()
    {
        audio.clip = R_usebuttonbuyammo;
        subtitle.text = Language.Get("TUTORIAL_BUTTONBUYAMMO");
        Stuff.new_subtitle = true;
        audio.Play();
        Vector3 buyammo_position = buyammo_button.transform.localPosition;
        // Brings the buy-ammo button from its parked y of 400 to y -60 and points the arrow at it.
        // The flag is raised 3 seconds later, so a purchase made during the line does not advance
        // the tutorial until then.
        buyammo_position.y = -60;
        buyammo_button.transform.localPosition = buyammo_position;
        arrow_buyammo.SetActive(true);
        yield return new WaitForSeconds(3);
        Step_070_start = true;
    }

    public virtual void Step_080()
    {
        arrow_buyammo.SetActive(false);
        StartCoroutine(Step_090());
    }

    public virtual IEnumerator Step_090()
    {
        // Waits 4 seconds before speaking so the purchase feedback is not talked over.
        yield return new WaitForSeconds(4);
        audio.clip = V_letsgetgoing;
        subtitle.text = Language.Get("SUBTITLES_GATHER_GETGOING");
        Stuff.new_subtitle = true;
        audio.Play();
        if (down_icon_1)
        {
            down_icon_1.SetActive(true);
        }
        yield return new WaitForSeconds(1.1f);
        audio.clip = W_godownstairs;
        subtitle.text = Language.Get("TUTORIAL_GODOWNSTAIRS");
        Stuff.new_subtitle = true;
        audio.Play();
        Step_090_start = true;
        yield return new WaitForSeconds(4);
        // Nags with "stay sharp" only if nothing is playing and the first zombie trigger has not
        // fired during the 4 seconds.
        if (!audio.isPlaying && !Stuff.Tutorial_trigger_1stzombie)
        {
            audio.clip = X_staysharp;
            subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
            Stuff.new_subtitle = true;
            audio.Play();
        }
    }

    public virtual IEnumerator Step_100()
    {
        yield return new WaitForSeconds(1);
        audio.clip = Y_shootthatzombie;
        subtitle.text = Language.Get("TUTORIAL_SHOOTZOMBIE");
        Stuff.new_subtitle = true;
        audio.Play();
        // The kill counter becomes visible here. From now on Update refreshes its "n/4" text each
        // frame.
        zombie_killcount.SetActive(true);
        yield return new WaitForSeconds(1.8f);
        audio.clip = Z_aimweapon;
        subtitle.text = Language.Get("TUTORIAL_AUTOFIRE");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(3);
        // The flag is raised only after both lines finish their 3 second tail. A kill that happens
        // earlier is still seen, because Update tests the persistent death flag.
        Step_100_start = true;
    }

    public virtual IEnumerator Step_110()
    {
        yield return new WaitForSeconds(1);
        audio.clip = excellentwork;
        subtitle.text = Language.Get("SUBTITLES_PRAISE_EXCELLENT");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        audio.clip = Z_manualshooting;
        subtitle.text = Language.Get("TUTORIAL_MANUALFIRE");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(4);
        // The "keep going down" prompt is skipped if a line is still playing. The down icon and
        // the flag are set either way.
        if (!audio.isPlaying)
        {
            audio.clip = Z_keepgoingdown;
            subtitle.text = Language.Get("TUTORIAL_KEEPGODOWNSTAIRS");
            Stuff.new_subtitle = true;
            audio.Play();
        }
        if (down_icon_2)
        {
            down_icon_2.SetActive(true);
        }
        Step_110_start = true;
    }

    public virtual IEnumerator Step_120()
    {
        yield return new WaitForSeconds(0.3f);
        audio.clip = A_exitistoleft;
        subtitle.text = Language.Get("TUTORIAL_EXITLEFT");
        Stuff.new_subtitle = true;
        audio.Play();
        // This is the last down hint. The flow continues through Stuff.Tutorial_trigger_3rd, which
        // Update checks on its own.
        if (down_icon_3)
        {
            down_icon_3.SetActive(true);
        }
    }

    public virtual IEnumerator Step_130()
    {
        yield return new WaitForSeconds(1);

        audio.clip = B_carefulhearzombies;
        subtitle.text = Language.Get("TUTORIAL_CAREFULHEAR");
        Stuff.new_subtitle = true;
        audio.Play();
        // Reveals the exit waypoint and, two lines later, re-enables zoom through
        // Stuff.turn_off_zoom so the aim button works.
        exit_waypoint.DisplayStyle = Waypoint.Display.AlwaysIfNotOnScreen;
        yield return new WaitForSeconds(3);
        audio.clip = C_usebuttontoaim;
        subtitle.text = Language.Get("TUTORIAL_BUTTONAIM");
        Stuff.new_subtitle = true;
        audio.Play();
        Stuff.turn_off_zoom = false;
        yield return new WaitForSeconds(5);
        if (!audio.isPlaying)
        {
            audio.clip = D_takeoutzombies;
            subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
            Stuff.new_subtitle = true;
            audio.Play();
        }
        yield return new WaitForSeconds(15);
        // The second reminder plays after 15 more seconds only if fewer than 3 zombies are
        // counted, for example 1 kill repeats it and 3 kills do not.
        if (!audio.isPlaying && zombiecount.level_kills < 3)
        {
            audio.clip = D_takeoutzombies;
            subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
            Stuff.new_subtitle = true;
            audio.Play();
        }
    }

    public virtual IEnumerator Step_140()
    {
        yield return new WaitForSeconds(0.6f);
        // Praise is skipped rather than queued if another line is still playing after 0.6 seconds.
        if (!audio.isPlaying)
        {
            audio.clip = E_niceshot;
            subtitle.text = Language.Get("SUBTITLES_PRAISE_NICESHOT");
            Stuff.new_subtitle = true;
            audio.Play();
        }
    }

    public virtual IEnumerator Step_150()
    {
        yield return new WaitForSeconds(0.6f);
        if (!audio.isPlaying)
        {
            audio.clip = greatjob;
            subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
            Stuff.new_subtitle = true;
            audio.Play();
        }
    }

    public virtual IEnumerator Step_160()
    {
        yield return new WaitForSeconds(3);
        audio.clip = F_letskeepgoing;
        subtitle.text = Language.Get("SUBTITLES_PRAISE_KEEPGOING");
        Stuff.new_subtitle = true;
        audio.Play();
    }

    public virtual IEnumerator Step_170()
    {
        yield return new WaitForSeconds(1);
        audio.clip = G_thiszombielookstough;
        subtitle.text = Language.Get("TUTORIAL_LOOKSTOUGH");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(2);
        audio.clip = H_timetokickbutt;
        subtitle.text = Language.Get("SUBTITLES_WAVE_KICKBUTT");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.8f);
        audio.clip = I_usegrenade;
        subtitle.text = Language.Get("TUTORIAL_USEGRENADE");
        Stuff.new_subtitle = true;
        audio.Play();
        // The grenade button appears only after the third line. Clicking it raises Zombie_Count's
        // click counter, which Update turns into Step_190.
        grenade_button.SetActive(true);
    }

    public virtual IEnumerator Step_180()
    {
        yield return new WaitForSeconds(1.2f);
        audio.clip = J_thatwasawesome;
        subtitle.text = Language.Get("SUBTITLES_COMPLETE_AWESOME");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1.8f);
        // The mission-complete music starts partway through the closing lines, on the music player
        // found in Awake.
        musicplayer.PlayMissionComplete();
        audio.clip = greatjob;
        subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
        Stuff.new_subtitle = true;
        audio.Play();
        yield return new WaitForSeconds(1);
        audio.clip = M_nowletsgetbackcamp;
        subtitle.text = Language.Get("TUTORIAL_CAMP");
        Stuff.new_subtitle = true;
        audio.Play();
        // These writes set the shared inventory and equipment in Stuff before the scene change, so
        // the next scene reads them. The values are kept exactly as they stand.
        Stuff.items_list[2] = "s0";
        Stuff.items_check[2] = "357174";
        Stuff.items_list[36] = "qv3";
        Stuff.items_check[36] = "4a7";
        Stuff.items_list[62] = "xqh";
        Stuff.items_check[62] = "q8m";
        Stuff.weapons_equipped[0] = "3454370";
        Stuff.armor_equipped = "7645875";
        Stuff.shoes_equipped = "32758934";
        Stuff.tech_slot_equipped[14] = "23086752";
        Stuff.equip[3] = 3;
        Stuff.equip[23] = 69;
        Stuff.tech_slot_equipped[15] = "47289143";
        Stuff.equip[5] = 3;
        Stuff.equip[25] = 75;
        yield return new WaitForSeconds(3);
        // Loads the war_map scene 3 seconds after the last line, which ends the tutorial.
        Application.LoadLevel("war_map");
    }

    public virtual IEnumerator Step_190()
    {
        yield return new WaitForSeconds(3);
        // Runs 3 seconds after a grenade click. If the fourth zombie has died by then, nothing
        // happens and Step_180 handles the ending.
        if (!zombiecount.Tutorial_4thzombie_dead)
        {
            audio.clip = K_thatwasnotgood;
            subtitle.text = Language.Get("SUBTITLES_FAILED_NOTGOOD");
            Stuff.new_subtitle = true;
            audio.Play();
            yield return new WaitForSeconds(2);
            audio.clip = L_tryanothergrenade;
            subtitle.text = Language.Get("TUTORIAL_TRYANOTHER");
            Stuff.new_subtitle = true;
            audio.Play();
            // Restores the grenade equipment values set in Awake and re-runs EquipInit, so the
            // player can throw again.
            Stuff.equip[5] = 1;
            Stuff.equip[25] = 25;
            grenade_equipscript.EquipInit();
        }
    }
}
