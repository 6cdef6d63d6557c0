/*
 * Equip button inside an inventory entry: on click it stores its grandparent's name in
 * Stuff.inventory_item and sets Stuff.inventory_item_selected for other scripts to act on. The
 * parent objects are resolved once in Start, so the button must stay under the same entry.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_equip_equips : MonoBehaviour
{

	public loadout_switch_inventory_ZO loadout_script;
	public GameObject parent_object;
	public GameObject main_object;
	public int item_ID;
	
	public virtual void Start()
	{
		loadout_script = (loadout_switch_inventory_ZO)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout").GetComponent("loadout_switch_inventory_ZO");
		parent_object = transform.parent.gameObject;
		main_object = parent_object.transform.parent.gameObject;
	}
	
	public virtual void OnClick()
	{
		GGManager.Log("equipmenu_equip_equips OnClick");
		Stuff.inventory_item = main_object.name;
		Stuff.inventory_item_selected = true;
	}
	public virtual void Main()
	{
	}
	
}
