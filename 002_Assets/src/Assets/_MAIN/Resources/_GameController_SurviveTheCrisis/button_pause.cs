/*
 * Pauses and resumes play from a click or the Escape key, using the static Stuff.paused as the
 * shared flag. Awake finds the music player, timer, Control_Freak input and player by scene name.
 * Start loads look sensitivity and smoothing from PlayerPrefs into the sliders and the player.
 * UnPause reapplies and saves the slider values, then clears the flag 0.2 s later through
 * DelayUnpause.
 */
using System;

public class button_pause : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject musicplayer;

	public timer timer_get;

	public UnityEngine.GameObject thisbutton;

	public UnityEngine.GameObject pause_panel;

	public UISlider slider;

	public UISlider slider_smoothing;

	public DemoFppGameJS controlfreak;

	public DemoFppCharaJS controlfreak_sensitivty;

	public UnityEngine.GameObject button_180left;

	public UnityEngine.GameObject button_180right;

	public button_pause()
	{
	}

	public virtual void Awake()
	{
		this.musicplayer = UnityEngine.GameObject.Find("MusicPlayer");
		this.timer_get = (timer)UnityEngine.GameObject.Find("Timer").GetComponent(typeof(timer));
		this.thisbutton = this.gameObject;
		// The flag is static and can still be true from an earlier scene, and a stale true would
		// make the first toggle call UnPause.
		Stuff.paused = false;
		this.controlfreak = (DemoFppGameJS)UnityEngine.GameObject.Find("Control_Freak").GetComponent(typeof(DemoFppGameJS));
		this.controlfreak_sensitivty = (DemoFppCharaJS)UnityEngine.GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS));
	}

	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.HasKey("look_pref"))
		{
			this.slider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("look_pref");
		}
		else
		{
			this.slider.sliderValue = 0.5f;
		}
		if (UnityEngine.PlayerPrefs.HasKey("smooth_pref"))
		{
			this.slider_smoothing.sliderValue = UnityEngine.PlayerPrefs.GetFloat("smooth_pref");
		}
		else
		{
			this.slider_smoothing.sliderValue = 0.5f;
		}
		this.controlfreak_sensitivty.aimSensitivity = this.slider.sliderValue;
		// Smoothing time is the slider value times 0.2, so the default of 0.5 gives 0.1.
		this.controlfreak_sensitivty.aimSmoothingTime = this.slider_smoothing.sliderValue * 0.2f;
	}

	public virtual void OnClick()
	{
		GGManager.Log("button_pause onclick");
		if (!Stuff.paused)
		{
			GGManager.showAD(2);
			this.Pause();
		}
		else
		{
			this.UnPause();
		}
	}

	public virtual void Update()
	{
		if (Stuff.mission_complete || Stuff.mission_failed || this.timer_get.time_remaining <= 1)
		{
			// Once this runs, the object is inactive, so Update stops running and Escape no longer
			// toggles pause.
			this.thisbutton.SetActiveRecursively(false);
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			if (!Stuff.paused)
			{
				this.Pause();
			}
			else
			{
				this.UnPause();
			}
		}
	}

	public virtual System.Collections.IEnumerator DelayUnpause()
	{
		// UnPause sets the time scale back to 1 before starting this coroutine, so the wait is
		// about 0.2 real seconds. Until it ends, a click or Escape calls UnPause again instead of
		// Pause.
		yield return new UnityEngine.WaitForSeconds(0.2f);
		Stuff.paused = false;
		yield break;
	}

	public virtual void UnPause()
	{
		this.timer_get.startTime = UnityEngine.Time.time;
		UnityEngine.Time.timeScale = 1f;
		this.pause_panel.SetActiveRecursively(false);
		base.StartCoroutine(this.DelayUnpause());
		this.controlfreak.enabled = true;
		this.controlfreak_sensitivty.aimSensitivity = this.slider.sliderValue;
		this.controlfreak_sensitivty.aimSmoothingTime = this.slider_smoothing.sliderValue * 0.2f;
		UnityEngine.PlayerPrefs.SetFloat("look_pref", this.slider.sliderValue);
		UnityEngine.PlayerPrefs.SetFloat("smooth_pref", this.slider_smoothing.sliderValue);
	}

	public virtual void Pause()
	{
		GC.Collect();
		this.musicplayer.audio.Stop();
		this.pause_panel.SetActiveRecursively(true);
		Stuff.time = this.timer_get.time_remaining;
		Stuff.paused = true;
		UnityEngine.Time.timeScale = 0.0001f;
		this.controlfreak.enabled = false;
	}
}
