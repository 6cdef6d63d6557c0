/// <summary>
/// Tutorial pause toggle driven by a click or Escape, sharing the static Stuff.paused flag. Pause
/// shows the panel and slows time to 0.0001. UnPause restores time scale 1, hides the panel and
/// clears the flag 0.2 seconds later. Start deactivates this object, so clicks and Escape do
/// nothing until other code activates it.
/// </summary>
public class button_pause_tutorial : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject thisbutton;

	public UnityEngine.GameObject pause_panel;

	public button_pause_tutorial()
	{
	}

	public virtual void Awake()
	{
		this.thisbutton = this.gameObject;
		Stuff.paused = false;
	}

	public virtual void Start()
	{
		this.gameObject.SetActive(false);
	}
	
	public virtual void OnClick()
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

	public virtual void Update()
	{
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
		yield return new UnityEngine.WaitForSeconds(0.2f);
		Stuff.paused = false;
		yield break;
	}

	public virtual void UnPause()
	{
		UnityEngine.Time.timeScale = 1f;
		this.pause_panel.SetActiveRecursively(false);
		base.StartCoroutine(this.DelayUnpause());
	}

	public virtual void Pause()
	{
		this.pause_panel.SetActiveRecursively(true);
		Stuff.paused = true;
		UnityEngine.Time.timeScale = 0.0001f;
	}
}
