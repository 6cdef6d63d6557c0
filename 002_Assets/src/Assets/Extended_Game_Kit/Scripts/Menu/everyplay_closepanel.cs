/*
 * Moves the panel off-screen and sets "watchreplays", so the replays button stops reopening it.
 */
using UnityEngine;

[System.Serializable]
public class everyplay_closepanel : MonoBehaviour
{

	public Transform facebook_panel;
	
	public virtual void OnClick()
	{
		facebook_panel.localPosition = new Vector3(3300, -1700, -20);
		PlayerPrefs.SetInt("watchreplays", 1);
		return;
	}
	public virtual void Main()
	{
	}
	
}
