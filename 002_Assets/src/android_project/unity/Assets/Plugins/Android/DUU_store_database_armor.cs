/*
 * Drives the armor page of the store. Every frame it casts a ray from this object along negative
 * Z, and the store entry it hits becomes the selected item. Start must run first, because it looks
 * up each label, sprite and button by its full path under UI_Root, and Update then writes to them.
 * Item_Info turns the hit object's name into an index into the itemDB tables. It then picks which
 * of the owned, gold, locked or cash-buy buttons to show, publishes name, price and gold cost to
 * static Stuff fields, and fills the stat labels from a second index.
 */
using UnityEngine;
using System;

[Serializable]
public class DUU_store_database_armor : MonoBehaviour {
	/// <summary>
	/// Name of the GameObject last hit by the ray, such as "arm4" or "hel10"; Item_Info parses it
	/// into a category and a number.
	/// </summary>
	public string selected_item=String.Empty;
	public RaycastHit hit=new RaycastHit();
	public UILabel title;
	public UISprite picture;
	public GameObject picturetrans;
	public GameObject buybutton;
	public GameObject owned_button;
	public GameObject locked_button;
	public GameObject gold_buy_button;
	public GameObject padlock;

	public UILabel goldunlock_text;
	public UILabel goldbutton_text;
	public UILabel buybutton_text;
	public UILabel lockedbutton_text;
	public UILabel lockedlevel_text;
	/// <summary>
	/// bin, aws, lux and na copy the itemDB entries of the same names for the current item, and
	/// only when it is not owned; nothing in this class reads them back.
	/// </summary>
	public int bin=0;
	public int aws=0;
	public int lux=0;
	public int na=0;

	public UILabel healthfactor;
	public UILabel reloadfactor;
	public UILabel speedfactor;
	public UILabel accuracyfactor;
	/// <summary>
	/// Row in the itemDB boost tables; set by the picture switch in Item_Info and left unchanged
	/// for names that switch does not list.
	/// </summary>
	public int stat_ID=0;
	public int object_ID=0;
	/// <summary>
	/// Row in the itemDB per-item tables, derived from the category prefix and number in
	/// selected_item.
	/// </summary>
	public int item_ID=0;
	public string category=String.Empty;

	/// <summary>
	/// Copies of the two Stuff ownership strings for the current item; they are not read again in
	/// this class, since Item_Info compares the Stuff arrays directly.
	/// </summary>
	public string items_list_CHECK = String.Empty;
	public string items_check_CHECK = String.Empty;


	public void Start () {

		// Each lookup depends on the exact hierarchy path: if a node is renamed, Find returns null
		// and the GetComponent call throws here.
		title = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Label_title").GetComponent(typeof(UILabel)) as UILabel;
		picture = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/weapon_image").GetComponent(typeof(UISprite)) as UISprite;
		picturetrans = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/weapon_image"); 
		buybutton = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_buy");
		buybutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_buy/Label").GetComponent(typeof(UILabel)) as UILabel;
		owned_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_owned");
		locked_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_locked");
		lockedbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_locked/Label_locked").GetComponent(typeof(UILabel)) as UILabel;
		lockedlevel_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_locked/Label_level").GetComponent(typeof(UILabel)) as UILabel;
		gold_buy_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_gold_buy");
		goldunlock_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_gold_buy/Label_buynow").GetComponent(typeof(UILabel)) as UILabel;
		goldbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/Button_gold_buy/Label").GetComponent(typeof(UILabel)) as UILabel;
		padlock = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/Buttons/padlock");

		// The four stat labels sit under helmets_info but are shared by all three categories.
		healthfactor = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/helmets_info/Label_healthFactor").GetComponent(typeof(UILabel)) as UILabel;
		reloadfactor = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/helmets_info/Label_reloadFactor").GetComponent(typeof(UILabel)) as UILabel;
		speedfactor = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/helmets_info/Label_speedFactor").GetComponent(typeof(UILabel)) as UILabel;
		accuracyfactor = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/helmets_info/Label_accuracyFactor").GetComponent(typeof(UILabel)) as UILabel;
}
	
	public void Update () {

		// The first collider along negative Z from this object is the entry under the selector;
		// with no hit only the title is cleared, so the buttons and stats of the last item stay on
		// screen.
		if (Physics.Raycast(transform.position, -Vector3.forward, out hit))
		{
			selected_item = hit.transform.name;
			// Runs on every frame while the ray hits, so changes to ownership or player level show
			// up on the next frame without any event.
			Item_Info();
		}
	
		else
		{
			title.text = String.Empty;
		}
	}
	
	public void Item_Info () {

		// The name must be three letters followed by a number: a shorter name makes Substring
		// throw, and a non-numeric tail makes Convert.ToInt32 throw. For "hel4", category becomes
		// "hel" and object_ID becomes 4.
		object_ID = Convert.ToInt32(selected_item.Substring(3));
		category = selected_item.Substring(0,3);

		// The offsets give each category its own range in the itemDB tables: "arm1" maps to 36,
		// "hel4" to 52 and "sho11" to 72. Any other prefix leaves item_ID at its previous value.
		switch (category) {
		case "arm":
			item_ID = object_ID + 35;
			break;
		case "hel":
			item_ID = object_ID + 48;
				break;
		case "sho":
			item_ID = object_ID + 61;
				break;
		}

		// The sprite name is the object name itself, so atlas sprites must be named exactly like
		// the store entries.
		title.text = itemDB.name[item_ID];
		Stuff.item_name = title.text; 
		picture.spriteName = selected_item;
		Stuff.selected_item = itemDB.hgc[item_ID];


		items_list_CHECK = Stuff.items_list[item_ID];
		items_check_CHECK = Stuff.items_check[item_ID];

		// An item counts as owned only when both Stuff entries match the code pair for its
		// category. Because && binds tighter than ||, each line is one category's complete test.
		if (category=="arm" && Stuff.items_list[item_ID]=="qv3" && Stuff.items_check[item_ID]=="4a7" || 
			category=="hel" && Stuff.items_list[item_ID]=="b8l" && Stuff.items_check[item_ID]=="9i8" ||
			category=="sho" && Stuff.items_list[item_ID]=="xqh" && Stuff.items_check[item_ID]=="q8m") {
				locked_button.SetActiveRecursively(false);
				gold_buy_button.SetActiveRecursively(false);
				buybutton.SetActiveRecursively(false);
				padlock.SetActiveRecursively(false);
				owned_button.SetActiveRecursively(true);
		}

		else {
			// unlocked with gold
			if (itemDB.lvl_unlock[item_ID]==100) {
				// A lvl_unlock of 100 is tested before the level comparison, so such items show
				// the gold button whatever the player's level is.
				locked_button.SetActiveRecursively(false);
				gold_buy_button.SetActiveRecursively(true);
				buybutton.SetActiveRecursively(false);
				padlock.SetActiveRecursively(false);
				owned_button.SetActiveRecursively(false);

				// language localization
				goldunlock_text.text = Language.Get ("STORE_BUY");
				goldbutton_text.text = string.Empty + itemDB.goldprice[item_ID];
			}


			else
			// object is locked - can only unlock with gold
			if (Stuff.player_level<itemDB.lvl_unlock[item_ID]) {
				// Below the unlock level, the locked button shows the required level next to the
				// gold price.
				locked_button.SetActiveRecursively(true);
				gold_buy_button.SetActiveRecursively(true);
				buybutton.SetActiveRecursively(false);
				padlock.SetActiveRecursively(true);
				owned_button.SetActiveRecursively(false);

				// language localization
				goldunlock_text.text = Language.Get ("STORE_UNLOCK");
				lockedlevel_text.text = string.Empty + itemDB.lvl_unlock[item_ID];
				goldbutton_text.text = string.Empty + itemDB.goldprice[item_ID];
			}

			// normal buying
			else {
				// Once the level is reached, only the cash button shows, and Stuff.buy_text is
				// built from the title.
				locked_button.SetActiveRecursively(false);
				gold_buy_button.SetActiveRecursively(false);
				buybutton.SetActiveRecursively(true);
				padlock.SetActiveRecursively(false);
				owned_button.SetActiveRecursively(false);
				buybutton_text.text = string.Empty + itemDB.cashprice[item_ID];
				Stuff.buy_text = "Buy " + " " + title.text + "  for:";
			}

			// These copies run for the three unowned cases but not for owned items, so Stuff.price
			// and Stuff.gold keep the values of the last unowned item shown.
			bin = itemDB.bin[item_ID];
			aws = itemDB.aws[item_ID];
			Stuff.price = itemDB.cashprice[item_ID];
			lux = itemDB.lux[item_ID];
			na = itemDB.na[item_ID];
			Stuff.gold = itemDB.goldprice[item_ID];
		}

			// Sets the picture size in UI units and the row of the boost tables. stat_ID leaves
			// gaps between categories (1–11, 14–24, 27–37), so it is set per name here and not
			// derived from item_ID.
			switch (selected_item) {

			case "arm1":
				picturetrans.transform.localScale = new Vector2(232,360);
				stat_ID = 1;
				break;
			case "arm2":
				picturetrans.transform.localScale = new Vector2(232,360);
				stat_ID = 2;
				break;
			case "arm3":
				picturetrans.transform.localScale = new Vector2(259,360);
				stat_ID = 3;
				break;
			case "arm4":
				picturetrans.transform.localScale = new Vector2(259,360);
				stat_ID = 4;
				break;
			case "arm5":
				picturetrans.transform.localScale = new Vector2(350,350);
				stat_ID = 5;
				break;
			case "arm6":
				picturetrans.transform.localScale = new Vector2(350,317);
				stat_ID = 6;
				break;
			case "arm7":
				picturetrans.transform.localScale = new Vector2(343,355);
				stat_ID = 7;
				break;
			case "arm8":
				picturetrans.transform.localScale = new Vector2(307,360);
				stat_ID = 8;
				break;
			case "arm9":
				picturetrans.transform.localScale = new Vector2(307,360);
				stat_ID = 9;
				break;
			case "arm10":
				picturetrans.transform.localScale = new Vector2(316,360);
				stat_ID = 10;
				break;
			case "arm11":
				picturetrans.transform.localScale = new Vector2(307,360);
				stat_ID = 11;
				break;


			case "hel1":
				picturetrans.transform.localScale = new Vector2(320,162);
				stat_ID = 14;
				break;
			case "hel2":
				picturetrans.transform.localScale = new Vector2(300,184);
				stat_ID = 15;
				break;
			case "hel3":
				picturetrans.transform.localScale = new Vector2(316,185);
				stat_ID = 16;
				break;
			case "hel4":
				picturetrans.transform.localScale = new Vector2(222,318);
				stat_ID = 17;
				break;
			case "hel5":
				picturetrans.transform.localScale = new Vector2(222,318);
				stat_ID = 18;
				break;
			case "hel6":
				picturetrans.transform.localScale = new Vector2(222,318);
				stat_ID = 19;
				break;

			case "hel7":
				picturetrans.transform.localScale = new Vector2(320,262);
				stat_ID = 20;
				break;
			case "hel8":
				picturetrans.transform.localScale = new Vector2(233,320);
				stat_ID = 21;
				break;
			case "hel9":
				picturetrans.transform.localScale = new Vector2(246,320);
				stat_ID = 22;
				break;
			case "hel10":
				picturetrans.transform.localScale = new Vector2(240,320);
				stat_ID = 23;
				break;
			case "hel11":
				picturetrans.transform.localScale = new Vector2(240,320);
				stat_ID = 24;
				break;


			case "sho1":
				picturetrans.transform.localScale = new Vector2(302,150);
				stat_ID = 27;
				break;
			case "sho2":
				picturetrans.transform.localScale = new Vector2(302,175);
				stat_ID = 28;
				break;
			case "sho3":
				picturetrans.transform.localScale = new Vector2(308,150);
				stat_ID = 29;
				break;
			case "sho4":
				picturetrans.transform.localScale = new Vector2(302,230);
				stat_ID = 30;
				break;
			case "sho5":
				picturetrans.transform.localScale = new Vector2(302,148);
				stat_ID = 31;
				break;
			case "sho6":
				picturetrans.transform.localScale = new Vector2(302,294);
				stat_ID = 32;
				break;
			case "sho7":
				picturetrans.transform.localScale = new Vector2(315,286);
				stat_ID = 33;
				break;

			case "sho8":
				picturetrans.transform.localScale = new Vector2(310,310);
				stat_ID = 34;
				break;
			case "sho9":
				picturetrans.transform.localScale = new Vector2(310,310);
				stat_ID = 35;
				break;
			case "sho10":
				picturetrans.transform.localScale = new Vector2(320,344);
				stat_ID = 36;
				break;
			case "sho11":
				picturetrans.transform.localScale = new Vector2(310,310);
				stat_ID = 37;
				break;

			// Unknown names blank the picture and shrink it to 1×1 but leave stat_ID as it was, so
			// the labels below still show the previous item's boosts.
			default:
				picture.spriteName = "blank";
				picturetrans.transform.localScale = new Vector2(1,1);
				break;
			}

		// Each label prints its boost with a sign and a unit: a healthboost of 25 gives "+25 pts",
		// and a reloadboost of 10 gives "+10%".
		healthfactor.text = string.Empty + "+"+itemDB.healthboost[stat_ID] + " pts";
		reloadfactor.text = string.Empty + "+"+itemDB.reloadboost[stat_ID] + "%";
		speedfactor.text = string.Empty + "+"+itemDB.speedboost[stat_ID] + "%";
		accuracyfactor.text = string.Empty + "+"+itemDB.accuracyboost[stat_ID] + "%";

		// A boost of zero is drawn in dark grey and any other value in white, so each of the four
		// labels is recoloured on every call.
		if (itemDB.healthboost[stat_ID]==0)
			healthfactor.color = new Color(0.2f,0.2f,0.2f,1f);
		else
			healthfactor.color = Color.white;

		if (itemDB.reloadboost[stat_ID]==0)
			reloadfactor.color = new Color(0.2f,0.2f,0.2f,1f);
		else
			reloadfactor.color = Color.white;

		if (itemDB.speedboost[stat_ID]==0)
			speedfactor.color = new Color(0.2f,0.2f,0.2f,1f);
		else
			speedfactor.color = Color.white;

		if (itemDB.accuracyboost[stat_ID]==0)
			accuracyfactor.color = new Color(0.2f,0.2f,0.2f,1f);
		else
			accuracyfactor.color = Color.white;
	}
}
