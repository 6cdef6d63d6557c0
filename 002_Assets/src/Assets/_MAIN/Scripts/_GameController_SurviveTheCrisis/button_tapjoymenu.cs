/*
 * Shows or hides the free-gold panel on click by moving it vertically.
 */
using UnityEngine;

public class button_tapjoymenu : MonoBehaviour
{
	public GameObject panel_freegold;

	public button_tapjoymenu()
	{
	}

	public virtual void OnClick()
	{
		Debug.Log("-------button_tapjoymenu OnClick :");
		// Above 1400 the panel moves to 0, otherwise to 1900. For example, 1900 goes to 0, and 0
		// or exactly 1400 goes to 1900.
		if (this.panel_freegold.transform.localPosition.y > 1400f)
		{
			Vector3 position = this.panel_freegold.transform.localPosition;
			position.y = 0;
			this.panel_freegold.transform.localPosition = position;
		}
		else
		{
			Vector3 position = this.panel_freegold.transform.localPosition;
			position.y = 1900;
			this.panel_freegold.transform.localPosition = position;
		}
	}
}
