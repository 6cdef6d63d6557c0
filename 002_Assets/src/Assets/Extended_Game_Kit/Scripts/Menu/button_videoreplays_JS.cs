/*
 * Shows a hint arrow on the replays button only when PlayerPrefs has "data" but not
 * "watchreplays", and on click slides the replay panel into view until everyplay_closepanel sets
 * "watchreplays".
 */
using UnityEngine;

[System.Serializable]
public class button_videoreplays_JS : MonoBehaviour
{

	public GameObject arrow_replay;
	public Transform everyplay_panel;
	
	public virtual void Start()
	{
		if ((PlayerPrefs.HasKey("watchreplays")) || (!PlayerPrefs.HasKey("data")))
		{
			arrow_replay.SetActive(false);
		}
		else
		{
			arrow_replay.SetActive(true);
		}
		return;
	}
	
	public virtual void OnClick()
	{
		Debug.Log("-------button_videoreplays_JS OnClick");
		if (!PlayerPrefs.HasKey("watchreplays"))
		{
			everyplay_panel.localPosition = new Vector3(0f, 0f, -20f);
			arrow_replay.SetActive(false);
		}
		return;
	}
	public virtual void Main()
	{
	}
	
}
