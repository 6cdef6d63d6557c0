/*
 * Toggles Stuff.replay_ON on click, saves 1 or 0 under replay_toggle in PlayerPrefs, and shows or
 * hides the toggle object to match.
 */
using UnityEngine;

public class button_recordvideo_toggle_2 : MonoBehaviour
{

	public GameObject toggle;

	public button_recordvideo_toggle_2()
	{
	}

	public virtual void Start()
	{
		// Polling every 0.6 s, starting after 0.5 s, keeps the toggle in step when other code
		// changes Stuff.replay_ON.
		base.InvokeRepeating("FreqInvoke", 0.5f, 0.6f);
	}

	public virtual void FreqInvoke()
	{
		if (Stuff.replay_ON)
		{
			this.toggle.SetActive(true);
		}
		else
		{
			this.toggle.SetActive(false);
		}
	}

	public virtual void OnClick()
	{
		if (Stuff.replay_ON)
		{
			Stuff.replay_ON = false;
			this.toggle.SetActive(false);
			PlayerPrefs.SetInt("replay_toggle", 0);
		}
		else
		{
			Stuff.replay_ON = true;
			this.toggle.SetActive(true);
			PlayerPrefs.SetInt("replay_toggle", 1);
		}
	}
}
