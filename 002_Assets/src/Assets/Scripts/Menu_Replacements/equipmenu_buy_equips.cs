/*
 * Buy button inside an equipment or power-up entry. Its grandparent's name, "equ" or "pow"
 * followed by a number, gives the item ID passed to the loadout panel's BuyItem. The matching
 * entry in the loadout grid becomes the star position.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_buy_equips : MonoBehaviour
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
		GGManager.Log("equipmenu_buy_equips OnClick");
		Stuff.store_category = "equipment";
		// Substring throws if the grandparent's name is shorter than three characters, and
		// int.Parse throws if the rest is not a number; any other prefix does nothing.
		string sub = main_object.name.Substring(0, 3);
		if (sub == "equ")
		{
			// For example, "equ3" gives item ID 77 and "pow3" gives 87.
			item_ID = int.Parse(main_object.name.Substring(3)) + 74;
			Stuff.selected_item = itemDB.hgc[item_ID];
			loadout_script.BuyItem(item_ID);
			loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/" + main_object.name).transform;
		}
		else if (sub == "pow")
		{
			item_ID = int.Parse(main_object.name.Substring(3)) + 84;
			Stuff.selected_item = itemDB.hgc[item_ID];
			loadout_script.BuyItem(item_ID);
			loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/" + main_object.name).transform;
		}
		return;
	}
	public virtual void Main()
	{
	}
	
}
