/*
 * Declines revival: moves the revive panel to local y 1400 and marks the mission as failed.
 */
using UnityEngine;

public class button_revive_no : MonoBehaviour
{
	public GameObject panel_revive;

	public button_revive_no()
	{
	}

	public virtual void OnClick()
	{
		Vector3 position = this.panel_revive.transform.localPosition;
		position.y = 1400;
		this.panel_revive.transform.localPosition = position;
		Stuff.mission_failed = true;
		Stuff.reviveMenu_activate = false;
	}
}
