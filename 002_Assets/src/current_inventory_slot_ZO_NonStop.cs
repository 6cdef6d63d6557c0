/*
 * Loadout slot for the NonStop item. A click selects it and shows its highlight, unless the unlock
 * condition holds: equip[41] is 48 and the index-74 entries of items_list and items_check match
 * the listed strings. Once that condition holds, Update shows the metal background and makes the
 * image fully opaque. nonstop_set stops this from being redone every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class current_inventory_slot_ZO_NonStop : MonoBehaviour
{
	public UISprite nonstop_image;
	public Transform metalbackground;
	public bool nonstop_set;

	public new virtual void Update()
	{
		if (Stuff.inventory_slot != name)
			transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
		if ((!nonstop_set && Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"))
		{
			nonstop_set = true;
			metalbackground.localScale = new Vector3(220, 100, 1);
			nonstop_image.color = new Color32(255, 255, 255, 255);
		}
	}

	public virtual void OnClick()
	{
		if ((Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"))
		{
			return;
		}
		Stuff.inventory_slot = name;
		Stuff.inventory_button_clicked = true;
		transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
	}

	public new virtual void Main()
	{
	}

}
