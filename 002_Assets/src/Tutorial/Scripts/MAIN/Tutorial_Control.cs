/*
 * Runs the scripted tutorial as a chain of timed steps. Each step coroutine plays a voice clip on
 * this object's audio source, shows a button and its arrow, and gives a control its input id.
 * Update polls the *_pushed flags, which are set outside this class, and the global Stuff kill
 * counters, and starts the next step when one changes. Each branch is guarded by a step flag, or
 * by a kill counter raised past its trigger value, so it fires only once. The zombie_go, sniper_go
 * and tank_go flags release enemies, and Step_120 ends the level by loading the title screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial_Control : MonoBehaviour
{
    /// <summary>
    /// Set true after the first full Update pass and never cleared in this class.
    /// </summary>
    public bool reached_bottom_of_update = false;
    /// <summary>
    /// Gate flags for enemy spawning. Step_040 sets zombie_go, Step_080 sets sniper_go and Step_100
    /// sets tank_go. The sniper and vehicle spawners read the latter two every frame.
    /// </summary>
    public bool zombie_go = false;
    public bool sniper_go = false;
    public bool tank_go = false;
    public PlayerHealth player;
    public GameObject playeranim;
    public GameObject fade_black;
    public GameObject music_player;
    public GameObject player_transform;
    public PlayerWeapons player_weapons;
    public player_setup playersetup;
    public NGUI_setup_script_Tutorial ngui_setup;
    public GunScript gun_script;
    public Tutorial_Airstrike tutorial_airstrike;
    public UILabel loading_label;
    //Button Sprites
    public GameObject medkit_button;
    public GameObject buyammo_button;
    public GameObject reload_button;
    public GameObject shoot_button;
    public GameObject crouch_button;
    public GameObject aim_button;
    public GameObject airstrike_button;
    //ARROWS
    public GameObject arrow_medkit;
    public GameObject arrow_drag;
    public GameObject arrow_buyammo;
    public GameObject arrow_reload;
    public GameObject arrow_shoot;
    public GameObject arrow_crouch;
    public GameObject arrow_aim;
    public GameObject arrow_airstrike;
    //TRIGGERS
    public bool set_health = false;
    public bool Step_020_start = false;
    public bool Step_020_end = false;
    public bool medkit_pushed = false;
    public bool Step_030_start = false;
    public bool Step_030_end = false;
    public bool firebutton_pushed = false;
    public bool Step_040_end = false;
    public bool Step_050_start = false;
    public bool Step_050_end = false;
    public bool buyammo_pushed = false;
    public bool Step_060_end = false;
    public bool Step_070_start = false;
    public bool reload_pushed = false;
    public bool Step_070_end = false;
    public bool Step_080_start = false;
    public bool crouch_pushed = false;
    public bool Step_080_end = false;
    public bool aim_pushed = false;
    public bool Step_090_end = false;
    public bool airstrike_pushed = false;
    public bool Step_100_end = false;
    public bool stop_music = false;
    //AUDIO
    public AudioClip A_getup;
    public AudioClip B_enemy;
    public AudioClip C_medkit;
    public AudioClip D_enemyhostiles;
    public AudioClip E_dragscreen;
    public AudioClip F_nicework;
    public AudioClip G_alertenemy;
    public AudioClip H_shootbutton;
    public AudioClip I_shortbursts;
    public AudioClip J_buyammo;
    public AudioClip K_reload;
    public AudioClip L_goodkill;
    public AudioClip M_sniper;
    public AudioClip N_crouch;
    public AudioClip O_barrier;
    public AudioClip P_aim;
    public AudioClip P2_takeoutsniper;
    public AudioClip Q_sniperdown;
    public AudioClip R_enemeytank;
    public AudioClip S_dodamage;
    public AudioClip T_airstrike;
    public AudioClip U_allclear;
    public AudioClip V_goodjob;
    public AudioClip bombsaway;
    //DRAGG TEST
    public InputItem input_mouse_x;
    public InputItem input_mouse_y;
    public InputItem input_crouch;
    public InputItem input_fire1;
    public InputItem input_aim;
    public InputItem input_reload;
    public InputItem input_switchweapon;
    public Drag mousex;
    public Drag mousey;

    /// <summary>
    /// Sets the mission globals that the spawners read every frame, then looks up scene objects by
    /// path. If any named object is missing, the GetComponent call on it throws.
    /// </summary>
    public virtual void Awake()
    {
        Stuff.location = "ruined_city";
        Stuff.mission_type = "TUTORIAL";
        //enemies
        Stuff.zombies_onscreen = 2;
        Stuff.snipers_onscreen = 1;
        Stuff.vehicles_onscreen = 1;
        Stuff.aircraft_onscreen = 0;
        // The on-screen limits are 2 zombies, 1 sniper and 1 vehicle. total_enemies caps
        // Stuff.total_enemy_spawns, which both spawners increment.
        Stuff.total_enemies = 5;
        //MAIN
        player = (PlayerHealth) GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
        player_transform = GameObject.Find("Player");
        player_weapons = (PlayerWeapons) GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons));
        playersetup = (player_setup) GameObject.Find("INIT").GetComponent(typeof(player_setup));
        ngui_setup = (NGUI_setup_script_Tutorial) GameObject.Find("NGUI_setup").GetComponent(typeof(NGUI_setup_script_Tutorial));
        tutorial_airstrike = (Tutorial_Airstrike) GetComponent(typeof(Tutorial_Airstrike));
        music_player = GameObject.Find("MusicPlayer");
        mousex = (Drag) GameObject.Find("Manager/InputManager/MouseX").GetComponent(typeof(Drag));
        mousey = (Drag) GameObject.Find("Manager/InputManager/MouseY").GetComponent(typeof(Drag));
    }

    public virtual void Start()
    {
        //DRAG SENSITIVITY
        if (Screen.width > 1400){
            mousex.sensitivity = 1;
            mousey.sensitivity = 1;
        } else if (Screen.width < 1000){
            mousex.sensitivity = 2.5f;
            mousey.sensitivity = 2.5f;
        } else {
            mousex.sensitivity = 2;
            mousey.sensitivity = 2;
        }
        // All seven ids are cleared at start. Step_030, Step_040, Step_080 and Step_090 each
        // assign the ids for the control they introduce.
        input_mouse_x.id = "";
        input_mouse_y.id = "";
        input_crouch.id = "";
        input_fire1.id = "";
        input_aim.id = "";
        input_reload.id = "";
        input_switchweapon.id = "";
        // Step_005 and FadeSounds run side by side; the step chain does not wait on the music
        // fade.
        StartCoroutine(Step_005());
        StartCoroutine(FadeSounds());
    }

    public virtual void Update()
    {
        if (!set_health)
        {
            // The first frame that health reads exactly 100 drops it to 20, once only.
            if (player.health == 100)
            {
                player.health = 20;
                set_health = true;
            }
        }
    
        // Checked every frame, so any damage that leaves health under 20 is undone on the next
        // Update.
        if (player.health < 20)
        {
            player.health = 20;
        }

        if (medkit_pushed)
        {
            if (!Step_020_end)
            {
                Step_020_end = true;
                arrow_medkit.SetActive(false);
                StartCoroutine(Step_030());
            }
        }

        if (Step_030_start)
        {
            // eulerAngles.y runs from 0 to 360. A yaw of 15 keeps waiting, while 13.9 or 16.1
            // starts Step_040. Clearing Step_030_start first stops a second start on the next
            // frame.
            if (player_transform.transform.eulerAngles.y > 16 || player_transform.transform.eulerAngles.y < 14)
            {
                Step_030_start = false;
                StartCoroutine(Step_040());
            }
        }

        if (firebutton_pushed)
        {
            if (!Step_040_end)
            {
                Step_040_end = true;
                arrow_shoot.SetActive(false);
                Step_050_start = true;
            }
        }

        if (Step_050_start)
        {
            if (!Step_050_end)
            {
                // The step ends when clips drop below 20 or when the second infantry kill lands,
                // whichever comes first.
                if (gun_script.clips < 20 || Stuff.level_infantry_kills == 2)
                {
                    Step_050_end = true;
                    StartCoroutine(Step_060());
                }
            }
        }

        // Raising the counter to 3 makes this block fire once and also meets the Step_080 check
        // below. On the frame of the second kill, the block above starts Step_060 first, so both
        // coroutines run.
        if (Stuff.level_infantry_kills == 2)
        {
            if (Step_050_end)
            {
                Stuff.level_infantry_kills = 3;
                StartCoroutine(Step_065());
            }
        }

        if (buyammo_pushed)
        {
            if (!Step_060_end)
            {
                Step_060_end = true;
                arrow_buyammo.SetActive(false);
                StartCoroutine(Step_070());
            }
        }

        if (reload_pushed)
        {
            // The first reload block clears the arrow only while Step_070 is active. The second
            // marks the step done once, which lets Step_080 start as soon as infantry kills reach
            // 3.
            if (Step_070_start)
            {
                arrow_reload.SetActive(false);
                Step_070_start = false;
            }
        }

        if (reload_pushed)
        {
            if (!Step_070_end)
            {
                Step_070_end = true;
                arrow_reload.SetActive(false);
            }
        }

        if (Step_070_end)
        {
            // Step_080 needs both the reload done and infantry kills at 3. Step_080_start is its
            // once-only guard.
            if (Stuff.level_infantry_kills == 3)
            {
                if (!Step_080_start)
                {
                    Step_080_start = true;
                    StartCoroutine(Step_080());   
                }
            }
        } 

        if (crouch_pushed)
        {
            if (!Step_080_end)
            {
                Step_080_end = true;
                arrow_crouch.SetActive(false);
                StartCoroutine(Step_090());
            }
        }

        if (aim_pushed)
        {
            if (!Step_090_end)
            {
                Step_090_end = true;
                arrow_aim.SetActive(false);
                StartCoroutine(Step_095());
            }
        }

        if (Stuff.level_sniper_kills == 1)
        {
            // Moving the sniper count from 1 to 2 keeps Step_100 from restarting. The vehicle
            // count is handled the same way for Step_120.
            Stuff.level_sniper_kills = 2;
            StartCoroutine(Step_100());
        }

        if (airstrike_pushed)
        {
            if (!Step_100_end)
            {
                Step_100_end = true;
                arrow_airstrike.SetActive(false);
                StartCoroutine(Step_110());
            }
        }

        if (Stuff.level_vehicle_kills == 1)
        {
            Stuff.level_vehicle_kills = 2;
            StartCoroutine(Step_120());
        }

        if (!reached_bottom_of_update)
            reached_bottom_of_update = true;
    }

    /// <summary>
    /// FadeTo waits 1 s and then fades over 3 s, so the fade finishes 4 s after the call. That is
    /// before Step_010 destroys fade_black at 4.5 s.
    /// </summary>
    public virtual IEnumerator Step_005()
    {
        yield return new WaitForSeconds(1);
        playeranim.animation.Play("get_up_start");
        iTween.FadeTo(fade_black, iTween.Hash("alpha", 0, "time", 3, "delay", 1, "easetype", iTween.EaseType.easeInOutSine));
        StartCoroutine(Step_010());
    }

    /// <summary>
    /// Counting from Step_005's start, Step_020 is reached after 1 + 4.5 + 2 + 2 + 5.6 = 15.1 s.
    /// </summary>
    public virtual IEnumerator Step_010()
    {
        yield return new WaitForSeconds(4.5f);
        Destroy(fade_black);
        audio.volume = 1;
        audio.clip = A_getup;
        audio.Play();
        yield return new WaitForSeconds(2);
        playeranim.animation.Play("get_up");
        yield return new WaitForSeconds(2);
        audio.clip = B_enemy;
        audio.Play();
        yield return new WaitForSeconds(5.6f);
        Step_020();
    }

    /// <summary>
    /// A plain method, not a coroutine. It shows the medkit arrow and button, and Update then waits
    /// for medkit_pushed.
    /// </summary>
    public virtual void Step_020()
    {
        audio.clip = C_medkit;
        audio.Play();
        arrow_medkit.SetActive(true);
        medkit_button.SetActive(true);
    }

    /// <summary>
    /// Gives the mouse axes their ids before setting Step_030_start, so dragging can turn the view
    /// while Update watches the yaw.
    /// </summary>
    public virtual IEnumerator Step_030()
    {
        yield return new WaitForSeconds(0.8f);
        audio.clip = D_enemyhostiles;
        audio.Play();
        yield return new WaitForSeconds(4.5f);
        arrow_drag.SetActive(true);
        audio.clip = E_dragscreen;
        audio.Play();
        input_mouse_x.id = "Mouse X";
        input_mouse_y.id = "Mouse Y";
        Step_030_start = true;
    }

    /// <summary>
    /// zombie_go is set 1.5 + 1.4 + 2 = 4.9 s after the drag. The shoot controls appear 2 s after
    /// that.
    /// </summary>
    public virtual IEnumerator Step_040()
    {
        yield return new WaitForSeconds(1.5f);
        arrow_drag.SetActive(false);
        audio.clip = F_nicework;
        audio.Play();
        yield return new WaitForSeconds(1.4f);
        audio.clip = G_alertenemy;
        audio.Play();
        yield return new WaitForSeconds(2);
        zombie_go = true;
        yield return new WaitForSeconds(2);
        audio.clip = H_shootbutton;
        audio.Play();
        // Vector3 is a struct, so the position is copied, edited and assigned back.
        var pos = reload_button.transform.localPosition;
        pos.y = -60;
        reload_button.transform.localPosition = pos;
        // Both equipped slots get the same weapon id before WeaponLoadout is called.
        Stuff.weapons_equipped[0] = "3454370";
        Stuff.weapons_equipped[1] = "3454370";
        playersetup.WeaponLoadout();
        arrow_shoot.SetActive(true);
        shoot_button.SetActive(true);
        input_fire1.id = "Fire1";
        input_reload.id = "Reload";
        // SetupControls is restarted each time new buttons and input ids are enabled, here and in
        // Step_080 and Step_090.
        StartCoroutine(ngui_setup.SetupControls());
        yield return new WaitForSeconds(2);
        audio.clip = I_shortbursts;
        audio.Play();
    }

    /// <summary>
    /// On the two-kill path it waits 2 s in all, plays the good-kill clip, then shows buy-ammo. On
    /// the low-ammo path it shows buy-ammo at once.
    /// </summary>
    public virtual IEnumerator Step_060()
    {
        if (Stuff.level_infantry_kills == 2){
            yield return new WaitForSeconds(0.5f);
            audio.clip = L_goodkill;
            audio.Play();
            yield return new WaitForSeconds(1.5f);
            arrow_buyammo.SetActive(true);
            buyammo_button.SetActive(true);
            audio.clip = J_buyammo;
            audio.Play();
            Stuff.level_infantry_kills = 3;
        } else {
            arrow_buyammo.SetActive(true);
            buyammo_button.SetActive(true);
            audio.clip = J_buyammo;
            audio.Play();
        }
    }

    /// <summary>
    /// Plays the good-kill clip only if the source is idle, so it does not cut off a clip started
    /// by another step.
    /// </summary>
    public virtual IEnumerator Step_065()
    {
        yield return new WaitForSeconds(0.5f);
        if (!audio.isPlaying)
        {
            audio.clip = L_goodkill;
            audio.Play();
        }
    }

    /// <summary>
    /// Setting Step_070_start lets Update's first reload block hide the arrow.
    /// </summary>
    public virtual IEnumerator Step_070()
    {
        yield return new WaitForSeconds(0.5f);
        arrow_reload.SetActive(true);
        Step_070_start = true;
        audio.clip = K_reload;
        audio.Play();
    }

    /// <summary>
    /// sniper_go releases Tutorial_SniperSpawner. The crouch prompt follows 4 s later.
    /// </summary>
    public virtual IEnumerator Step_080()
    {
        yield return new WaitForSeconds(0.2f);
        sniper_go = true;
        yield return new WaitForSeconds(2);
        audio.clip = M_sniper;
        audio.Play();
        yield return new WaitForSeconds(2);
        audio.clip = N_crouch;
        audio.Play();
        arrow_crouch.SetActive(true);
        crouch_button.SetActive(true);
        input_crouch.id = "Crouch";
        StartCoroutine(ngui_setup.SetupControls());
    }

    public virtual IEnumerator Step_090()
    {
        yield return new WaitForSeconds(1);
        audio.clip = O_barrier;
        audio.Play();
        yield return new WaitForSeconds(3.5f);
        audio.clip = P_aim;
        audio.Play();
        arrow_aim.SetActive(true);
        aim_button.SetActive(true);
        input_aim.id = "Aim";
        StartCoroutine(ngui_setup.SetupControls());
    }

    /// <summary>
    /// Four seconds after aiming, plays the reminder only if no sniper has been killed.
    /// </summary>
    public virtual IEnumerator Step_095()
    {
        yield return new WaitForSeconds(4);
        if (Stuff.level_sniper_kills == 0)
        {
            audio.clip = P2_takeoutsniper;
            audio.Play();
        }
    }

    /// <summary>
    /// tank_go is set 2.9 s in, and the airstrike button appears 9 s after that, at 11.9 s.
    /// </summary>
    public virtual IEnumerator Step_100()
    {
        yield return new WaitForSeconds(0.6f);
        audio.clip = Q_sniperdown;
        audio.Play();
        yield return new WaitForSeconds(2.3f);
        audio.clip = R_enemeytank;
        audio.Play();
        tank_go = true;
        yield return new WaitForSeconds(6);
        audio.clip = S_dodamage;
        audio.Play();
        yield return new WaitForSeconds(3);
        audio.clip = T_airstrike;
        audio.Play();
        arrow_airstrike.SetActive(true);
        airstrike_button.SetActive(true);
    }

    /// <summary>
    /// Plays the clip first, then 1 s later sets airstrike on the Tutorial_Airstrike component of
    /// this same object.
    /// </summary>
    public virtual IEnumerator Step_110()
    {
        audio.clip = bombsaway;
        audio.Play();
        yield return new WaitForSeconds(1);
        tutorial_airstrike.airstrike = true;
    }

    /// <summary>
    /// Stops the music and raises its volume back to 1 over 0.3 s, then sets tutorial_complete.
    /// Before loading title_screen, 8.5 s after the start, it replaces the weapon id in slot 1.
    /// </summary>
    public virtual IEnumerator Step_120() {
        stop_music = true;
        yield return new WaitForSeconds(3);
        audio.clip = U_allclear;
        audio.Play();
        music_player.audio.Stop();
        iTween.AudioTo(music_player, 1f, 1f, 0.3f);
        Stuff.tutorial_complete = true;
        yield return new WaitForSeconds(1.5f);
        audio.clip = V_goodjob;
        audio.Play();
        yield return new WaitForSeconds(4);
        loading_label.text = "Loading...";
        Stuff.weapons_equipped[1] = "15143";
        Application.LoadLevel("title_screen");
    }

    /// <summary>
    /// Five seconds after Start, the music volume fades to 0 over 5 s. Step_120 raises it again.
    /// </summary>
    public virtual IEnumerator FadeSounds()
    {
        yield return new WaitForSeconds(5);
        iTween.AudioTo(music_player, 0, 1f, 5f);
    }

    public virtual void Main(){}
}
