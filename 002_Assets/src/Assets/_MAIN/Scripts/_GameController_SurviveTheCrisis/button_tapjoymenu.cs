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
		if (this.panel_freegold.transform.localPosition.y > 1400f)
		{
			int z = 0;
			Vector3 vector = this.panel_freegold.transform.localPosition;
			vector.y = (float)z;
			Vector3 vector2 = this.panel_freegold.transform.localPosition = vector;
		}
		else
		{
			int z2 = 1900;
			Vector3 vector3 = this.panel_freegold.transform.localPosition;
			vector3.y = (float)z2;
			Vector3 vector4 = this.panel_freegold.transform.localPosition = vector3;
		}
	}
}
