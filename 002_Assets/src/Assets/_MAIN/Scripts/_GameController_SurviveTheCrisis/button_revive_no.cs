using UnityEngine;

public class button_revive_no : MonoBehaviour
{
	public GameObject panel_revive;

	public button_revive_no()
	{
	}

	public virtual void OnClick()
	{
		int z = 1400;
		Vector3 vector = this.panel_revive.transform.localPosition;
		vector.y = (float)z;
		Vector3 vector2 = this.panel_revive.transform.localPosition = vector;
		Stuff.mission_failed = true;
		Stuff.reviveMenu_activate = false;
	}
}
