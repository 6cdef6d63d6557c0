using UnityEngine;

// The equipment that the equipment buttons (button_equipment) throw, on NGUI_root/Camera/Anchor/Panel_top: one prefab of each, set in the Inspector.
[System.Serializable]
public class button_equipment_prefabs : MonoBehaviour
{
	public GameObject slowmo_grenade;
	public GameObject grenade;
	public GameObject dynamite;
	public GameObject landmine;
	public GameObject proxitmymine;
	public GameObject hologram_blue;
	public GameObject hologram_red;
}
