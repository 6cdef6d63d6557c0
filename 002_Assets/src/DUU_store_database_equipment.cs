/*
 * Drives the equipment and power-up detail panel of the store, using NGUI labels and sprites.
 * Start looks up every widget by a fixed scene path. Each frame, Update shows or hides the picture
 * and power-up panels according to Stuff.current_button. It then raycasts from this object, and
 * the name of whatever is hit, such as "equ3" or "pow5", goes to Item_Info. Item_Info turns that
 * name into indices for itemDB and the Stuff.equip array, fills in the title, picture, price,
 * owned count and description, and writes the selection back into the static Stuff fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DUU_store_database_equipment : MonoBehaviour
{
	public string selected_item;
	public RaycastHit hit;
	public UILabel title;
	public UILabel description;
	public UISprite picture;
	public GameObject picturetrans;
	public GameObject powerup_background;
	public GameObject powerup1;
	public GameObject powerup2;
	public GameObject powerup3;
	public GameObject powerup4;
	public GameObject powerup5;
	public GameObject powerup6;
	public GameObject powerup7;
	public GameObject buybutton;
	public GameObject owned_button;
	public GameObject gold_buy_button;
	public UILabel goldbutton_text;
	public UILabel buybutton_text;
	public UILabel youown_label;
	public UILabel youown_amount;
	/// <summary>
	/// Copied from itemDB.lux and itemDB.na for the selected item; nothing else in this class reads
	/// them.
	/// </summary>
	public int lux;
	public int na;
	/// <summary>
	/// The numeric suffix of the hit object's name; item_ID, equip_ID and check_ID are fixed
	/// offsets from it.
	/// </summary>
	public int object_ID;
	public int item_ID;
	public int equip_ID;
	public int check_ID;
	public string category;
	/// <summary>
	/// Every path must exist in the scene and be active when Start runs, because GameObject.Find
	/// skips inactive objects. If any is missing, Find returns null and the GetComponent call or a
	/// later Update throws.
	/// </summary>
	public virtual void Start()
	{
		title = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Label_title").GetComponent(typeof(UILabel)) as UILabel);
		description = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Label_description").GetComponent(typeof(UILabel)) as UILabel);
		picture = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/weapon_image").GetComponent(typeof(UISprite)) as UISprite);
		picturetrans = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/weapon_image");
		powerup_background = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/background_powerup");
		powerup1 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow1");
		powerup2 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow2");
		powerup3 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow3");
		powerup4 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow4");
		powerup5 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow5");
		powerup6 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow6");
		powerup7 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/PowerUps/pow7");
		owned_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Button_owned");
		gold_buy_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Button_gold_buy");
		goldbutton_text = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Button_gold_buy/Label").GetComponent(typeof(UILabel)) as UILabel);
		youown_label = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Label_youown").GetComponent(typeof(UILabel)) as UILabel);
		youown_amount = (GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/Buttons/Label_youown_amount").GetComponent(typeof(UILabel)) as UILabel);
	}
	public virtual void Update()
	{
		// Both tab branches toggle the power-up background, and the first also hides all seven
		// power-up panels. Which single panel is shown again is left to Item_Info.
		if (Stuff.current_button == "buttontop_equipment")
		{
			picturetrans.SetActiveRecursively(true);
			powerup_background.SetActiveRecursively(false);
			powerup1.SetActiveRecursively(false);
			powerup2.SetActiveRecursively(false);
			powerup3.SetActiveRecursively(false);
			powerup4.SetActiveRecursively(false);
			powerup5.SetActiveRecursively(false);
			powerup6.SetActiveRecursively(false);
			powerup7.SetActiveRecursively(false);
		}
		else if (Stuff.current_button == "buttontop_powerups")
		{
			picturetrans.SetActiveRecursively(false);
			powerup_background.SetActiveRecursively(true);
		}
		// Casts along negative world z from this object's position, with no distance limit, so the
		// first collider behind it decides the selection. The hit object's name must follow the
		// three-letter-prefix-plus-number pattern, or Item_Info throws.
		if (Physics.Raycast(this.transform.position, -Vector3.forward, out hit))
		{
			selected_item = hit.transform.name;
			Item_Info();
		}
		else
		{
			// Only the title is cleared on a miss; the description, picture and buttons keep the
			// last item's content.
			title.text = string.Empty;
		}
	}
	public virtual void Item_Info()
	{
		// The name must have at least three characters and a purely numeric remainder. With
		// "pow12", object_ID is 12 and category is "pow"; with "equ" alone, int.Parse gets an
		// empty string and throws.
		object_ID = int.Parse(selected_item.Substring(3));
		category = selected_item.Substring(0, 3);
		var o0 = category;
		// Only the "equ" and "pow" prefixes assign the three IDs, so any other prefix leaves the
		// values from the previous call in place.
		if (o0 == "equ")
		{
			// Worked example for "equ3": item_ID 77, equip_ID 5, check_ID 25.
			item_ID = (object_ID) + (74);
			equip_ID = (object_ID) + (2);
			check_ID = (object_ID) + (22);
			owned_button.SetActiveRecursively(false);
		}
		else if (o0 == "pow")
		{
			// Worked example for "pow7": item_ID 91, equip_ID 21, check_ID 41. That equip_ID of 21
			// is the case handled specially below.
			item_ID = (object_ID) + (84);
			equip_ID = (object_ID) + (14);
			check_ID = (object_ID) + (34);
			// Exactly one of the seven power-up panels is left active, matching object_ID. An ID
			// outside 1 to 7 changes none of them.
			if (object_ID == 1)
			{
				powerup1.SetActiveRecursively(true);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 2)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(true);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 3)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(true);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 4)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(true);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 5)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(true);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 6)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(true);
				powerup7.SetActiveRecursively(false);
			}
			else if (object_ID == 7)
			{
				powerup1.SetActiveRecursively(false);
				powerup2.SetActiveRecursively(false);
				powerup3.SetActiveRecursively(false);
				powerup4.SetActiveRecursively(false);
				powerup5.SetActiveRecursively(false);
				powerup6.SetActiveRecursively(false);
				powerup7.SetActiveRecursively(true);
			}
			else
			{
				description.text = string.Empty;
			}
		}
		title.text = itemDB.name[item_ID];
		Stuff.item_name = title.text;
		picture.spriteName = selected_item;
		Stuff.selected_item = itemDB.hgc[item_ID];
		lux = itemDB.lux[item_ID];
		na = itemDB.na[item_ID];
		// Publishes the gold price to the shared Stuff state so other scripts can read it for the
		// purchase. The same number is shown on the gold button.
		Stuff.gold = itemDB.goldprice[item_ID];
		goldbutton_text.text = (string.Empty) + (itemDB.goldprice[item_ID]);
		// Only "pow7" reaches this branch. It is shown as owned only when all four stored values
		// match the fixed constants here. Its label says "unlimited" instead of giving a count.
		if (equip_ID == 21)
		{
			if (Stuff.equip[21] == 3 && Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351")
			{
				gold_buy_button.SetActiveRecursively(false);
				owned_button.SetActiveRecursively(true);
			}
			else
			{
				gold_buy_button.SetActiveRecursively(true);
				owned_button.SetActiveRecursively(false);
			}
			youown_label.text = Language.Get("TECH_UNLIMITED");
			youown_amount.text = string.Empty;
		}
		else
		{
			gold_buy_button.SetActiveRecursively(true);
			owned_button.SetActiveRecursively(false);
			youown_label.text = Language.Get("TECH_YOUOWN");
			// A count is accepted only when the companion slot equals check_ID times the count.
			// For "equ3", with equip[5] at 4, equip[25] must be 100. Otherwise equip[5] is
			// overwritten with 0 and 0 is displayed.
			if (Stuff.equip[equip_ID] > 0 && Stuff.equip[check_ID] == check_ID * Stuff.equip[equip_ID])
			{
				youown_amount.text = (string.Empty) + (Stuff.equip[equip_ID]);
			}
			else
			{
				// This branch writes to the persistent count, not just the label, so an
				// inconsistent pair is reset on first view.
				Stuff.equip[equip_ID] = 0;
				youown_amount.text = (string.Empty) + (Stuff.equip[equip_ID]);
			}
		}
		if (selected_item == "equ1")
		{
			// The Vector2 converts implicitly to a Vector3 with z set to 0, and the sprite is
			// sized by this scale. Each equipment item sets its own width and height, while
			// power-ups keep the last scale set.
			picturetrans.transform.localScale = new Vector2(330, 194);
			description.text = Language.Get("EQUIPMENT_MEDKIT_DESC");
		}
		else if (selected_item == "equ2")
		{
			picturetrans.transform.localScale = new Vector2(103, 256);
			description.text = Language.Get("EQUIPMENT_SLOWMOTION_DESC");
		}
		else if (selected_item == "equ3")
		{
			picturetrans.transform.localScale = new Vector2(172, 275);
			description.text = Language.Get("EQUIPMENT_GRENADE_DESC");
		}
		else if (selected_item == "equ4")
		{
			picturetrans.transform.localScale = new Vector2(356, 158);
			description.text = Language.Get("EQUIPMENT_DYNAMITE_DESC");
		}
		else if (selected_item == "equ5")
		{
			picturetrans.transform.localScale = new Vector2(284, 165);
			description.text = Language.Get("EQUIPMENT_LANDMINE_DESC");
		}
		else if (selected_item == "equ6")
		{
			picturetrans.transform.localScale = new Vector2(387, 138);
			description.text = Language.Get("EQUIPMENT_PROXIMITY_DESC");
		}
		else if (selected_item == "equ7")
		{
			picturetrans.transform.localScale = new Vector2(216, 318);
			description.text = Language.Get("EQUIPMENT_HOLOGRAM_DESC");
		}
		else if (selected_item == "equ8")
		{
			picturetrans.transform.localScale = new Vector2(216, 318);
			description.text = Language.Get("EQUIPMENT_BOMBHOLO_DESC");
		}
		else if (selected_item == "pow1")
		{
			// Power-ups 1 to 6 append the one-time note below their description.
			description.text = (string.Empty) + (Language.Get("TECH_MAXHEALTH_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow2")
		{
			description.text = (string.Empty) + (Language.Get("TECH_DAMAGEBOOST_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow3")
		{
			description.text = (string.Empty) + (Language.Get("TECH_SPEEDBOOST_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow4")
		{
			description.text = (string.Empty) + (Language.Get("TECH_FIRERATE_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow5")
		{
			description.text = (string.Empty) + (Language.Get("TECH_MONEYBOOST_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow6")
		{
			description.text = (string.Empty) + (Language.Get("TECH_XPBOOST_DESCRIP")) + ("\n\n") + (Language.Get("TECH_ONETIME"));
		}
		else if (selected_item == "pow7")
		{
			// pow7 joins two descriptions and ends with the unlimited note instead of the one-time
			// one, matching its owned and unlimited handling above.
			description.text = (string.Empty) + (Language.Get("TECH_NORELOAD_DESCRIP")) + (" ") + (Language.Get("TECH_UNLIMITEDAMMO_DESCRIP")) + ("\n\n") + (Language.Get("TECH_UNLIMITED"));
		}
		else
		{
			// Any name not in the list above, including unlisted equ or pow numbers, blanks the
			// picture, shrinks it to unit scale and clears the description. The itemDB lookups
			// above have already run by this point.
			picture.spriteName = "blank";
			picturetrans.transform.localScale = new Vector2(1, 1);
			description.text = string.Empty;
		}
	}
	public virtual void Main()
	{
	}
}
