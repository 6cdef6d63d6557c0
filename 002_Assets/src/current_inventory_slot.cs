/*
 * Handles clicks on one loadout slot button, identified by its GameObject name, and records it in
 * Stuff.inventory_slot as the shared selected slot. OnClick first reads the sprite shown in the
 * matching slot under Panel_loadout. It then clears that slot: weapon slots get the id "000",
 * equip slots get their count label reset, and tech slots hide their powerup and return it to
 * stock through PutBackInventory. Finally it shows a highlight sized for the slot type and swaps
 * the slot image for a placeholder. Each slot's Update hides its highlight once another slot is
 * selected, so only the last clicked slot stays highlighted.
 */
using System;
using UnityEngine;

[Serializable]
public class current_inventory_slot : MonoBehaviour
{
	/// <summary>
	/// Filled in OnClick before the switch, so PutBackInventory sees the sprite the slot held
	/// before the image was replaced.
	/// </summary>
	public string sprite_name;

	public new virtual void Update()
	{
		// The highlight is hidden by scaling it to zero rather than deactivating it, so OnClick
		// can show it again just by giving it a non-zero scale.
		if (Stuff.inventory_slot != name)
			transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
	}

	public virtual void OnClick()
	{
		GGManager.Log("current_inventory_slot OnClick");
		Stuff.inventory_slot = name;
		Stuff.inventory_button_clicked = true;
		// The path is built from the name just stored, so this reads this slot's own Image when
		// the slot sits under Panel_loadout. It must run before the switch, because
		// PutBackInventory in the Tech cases and the image swap below both rely on the old sprite
		// name.
		sprite_name = ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot + "/Image").GetComponent(typeof(UISprite))).spriteName;
		switch (name)
		{
			case "Select Weapon 1":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
				// The first weapon slot writes "000" into weapons_equipped[0] and the second into
				// index 1.
				Stuff.weapons_equipped[0] = "000";
				break;
			}
			case "Select Weapon 2":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
				Stuff.weapons_equipped[1] = "000";
				break;
			}
			case "Select Armor":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 200);
				break;
			}
			case "Select Helmet":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(120, 120);
				break;
			}
			case "Select Shoes":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 200);
				break;
			}
			case "Select Equip 1":
			{
				// Each equip slot also resets its count label to "x 0" in a faded dark colour.
				transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;
			}
			case "Select Equip 2":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;
			}
			case "Select Equip 3":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;
			}
			case "Select Equip 4":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;
			}
			case "Select NonStop":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
				break;
			}
			// Each Tech slot hides its Powerup child and hands the removed item back to stock.
			case "Tech 1":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				transform.Find("Powerup").transform.localScale = new Vector2(0f, 0f);
				PutBackInventory();
				break;
			}
			case "Tech 2":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				transform.Find("Powerup").transform.localScale = new Vector2(0f, 0f);
				PutBackInventory();
				break;
			}
			case "Tech 3":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				transform.Find("Powerup").transform.localScale = new Vector2(0f, 0f);
				PutBackInventory();
				break;
			}
			case "Tech 4":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				transform.Find("Powerup").transform.localScale = new Vector2(0f, 0f);
				PutBackInventory();
				break;
			}
			case "Tech 5":
			{
				transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				transform.Find("Powerup").transform.localScale = new Vector2(0f, 0f);
				PutBackInventory();
				break;
			}
		}
		// Slots are grouped by name prefix. Names starting with "Tech" get a dim lightning
		// placeholder, and names starting with "Select W" (both weapon slots) get itemDB.sprite[1]
		// faded. Every other slot gets "blank" at zero scale.
		if (name.Substring(0, 4) == "Tech")
		{
			((UISprite)transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "lightning";
			((UISprite)transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 100);
			transform.Find("Image").transform.localScale = new Vector2(27, 70);
			transform.Find("Image").transform.localPosition = new Vector3(0, 10, -2);
		}
		else if (name.Substring(0, 8) == "Select W")
		{
			((UISprite)transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = itemDB.sprite[1];
			((UISprite)transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
			transform.Find("Image").transform.localScale = new Vector2(110, 73);
			transform.Find("Image").transform.localEulerAngles = new Vector3(0, 0, 0);
		}
		else
		{
			((UISprite)transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "blank";
			transform.Find("Image").transform.localScale = new Vector2(0, 0);
			transform.Find("Image").transform.localPosition = new Vector3(0, 0, -2);
		}
	}

	/// <summary>
	/// Adds one to the stock count for the powerup named by sprite_name and rewrites the paired
	/// entry twenty indices higher as count times that index. For example, "speed" with equip[17]
	/// at 2 makes equip[17] 3 and equip[37] 3 * 37 = 111. Any other sprite name changes nothing.
	/// </summary>
	public new virtual void PutBackInventory()
	{
		string temp_string = sprite_name;
		if (temp_string == "health")
		{
			Stuff.equip[15] += 1;
			Stuff.equip[35] = Stuff.equip[15] * 35;
		}
		else if (temp_string == "explosion")
		{
			Stuff.equip[16] += 1;
			Stuff.equip[36] = Stuff.equip[16] * 36;
		}
		else if (temp_string == "speed")
		{
			Stuff.equip[17] += 1;
			Stuff.equip[37] = Stuff.equip[17] * 37;
		}
		else if (temp_string == "firerate")
		{
			Stuff.equip[18] += 1;
			Stuff.equip[38] = Stuff.equip[18] * 38;
		}
		else if (temp_string == "money_icon_B")
		{
			Stuff.equip[19] += 1;
			Stuff.equip[39] = Stuff.equip[19] * 39;
		}
		else if (temp_string == "xp")
		{
			Stuff.equip[20] += 1;
			Stuff.equip[40] = Stuff.equip[20] * 40;
		}
	}

	public new virtual void Main()
	{
	}

}
