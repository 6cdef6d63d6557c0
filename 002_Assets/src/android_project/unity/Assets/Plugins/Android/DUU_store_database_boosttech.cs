/*
 * Drives the boost-tech page of the store in the same way: each frame a ray cast along negative Z
 * from this object picks the entry under it, whose name is a numeric code string. Start must run
 * first to look up the widgets by hierarchy path. Update takes the title from a child named "name"
 * that carries a store_item_name component. Item_Info then matches the code and fills in
 * description, picture, price and gold cost. Consumable entries show a count from Stuff.tech_inv
 * after checking it against Stuff.tech_inv_check, while the two permanent devices show as owned or
 * buyable depending on a fixed pair of values.
 */
using UnityEngine;
using System;

[Serializable]
public class DUU_store_database_boosttech : MonoBehaviour {
	public string selected_item=String.Empty;
	public RaycastHit hit=new RaycastHit();
	public UILabel title;
	public UILabel description_tech;
	public UISprite picture;
	public GameObject picturetrans;
	public GameObject tech_buy_button;
	public GameObject tech_owned;

	public UILabel techbutton_text;
	public UILabel buyconfirm_text;
	/// <summary>
	/// bin and aws are never set here; lux and na are set per item and take the same pair for every
	/// item with the same gold price.
	/// </summary>
	public int bin=0;
	public int aws=0;
	public int lux=0;
	public int na=0;

	/// <summary>
	/// tech_amount shows how many of a consumable the player holds; the two permanent devices clear
	/// it.
	/// </summary>
	public UILabel tech_amount;
	public UILabel tech_youown;


	public void Start () {

		title = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/Label_title").GetComponent(typeof(UILabel)) as UILabel;
		description_tech = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/tech_info/Label_description").GetComponent(typeof(UILabel)) as UILabel;
		picture = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/weapon_image").GetComponent(typeof(UISprite)) as UISprite;
		picturetrans = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/weapon_image"); 
		tech_buy_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/Button_buy_tech");
		techbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/Button_buy_tech/Label").GetComponent(typeof(UILabel)) as UILabel;
		tech_owned = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/Buttons/Button_owned_tech");

		tech_amount = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/tech_info/Label_amount").GetComponent(typeof(UILabel)) as UILabel;
		tech_youown = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_boosttech/tech_info/Label_youown").GetComponent(typeof(UILabel)) as UILabel;
}
	
	public void Update () {

		if (Physics.Raycast(transform.position, -Vector3.forward, out hit))
		{
			selected_item = hit.transform.name;

			// The child lookup is optional: entries without a "name" child keep whatever title was
			// shown before.
			if (hit.transform.Find("name")) {
				title.text = (hit.transform.Find("name").GetComponent(typeof(store_item_name)) as store_item_name).item_name;
				Stuff.item_name = title.text;
			}

			// Item_Info runs on every frame while the ray hits, which also lets the count
			// correction below appear on the following frame.
			Item_Info();
		}
		
		else
		{
			// With no hit only the title clears; picture, description and buttons keep the last
			// item's state.
			title.text = String.Empty;
		}
	}
	
	public void Item_Info () {


		// Cases match the full object name, so store entries must carry exactly these codes. Each
		// case sets the button text and Stuff.gold to the same gold price.
		switch (selected_item) {

			// tech device items

			case "783923":
				description_tech.text = "This Health Pack restores full health.";
				picture.spriteName = "tech_health_pack";
				// Only this case, the air strike, the no-reload device and the default set
				// localPosition; the other cases keep the position left by the item shown before
				// them.
				picturetrans.transform.localScale = new Vector2(250,226);
				picturetrans.transform.localPosition = new Vector3(-90,-10,-10);
				techbutton_text.text = "3";
				// Each consumable case shows the buy button again and hides the owned button that
				// a permanent device may have left visible.
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
			
				lux = 8337;
				na = 7098;
				Stuff.gold = 3;
			// The count is accepted only when tech_inv equals tech_inv_check divided by 2869 with
			// integer division. A check value of 8607 gives 3, so a stored count of 3 is shown. On
			// a mismatch the count is overwritten with the derived value and the label is left
			// unchanged, so the corrected number appears on the next frame.
			if (Stuff.tech_inv[0]==Stuff.tech_inv_check[0]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[0];
			else
				Stuff.tech_inv[0]=Stuff.tech_inv_check[0]/2869;
			break;
			
			case "8437902":
				description_tech.text = "Call in an Air Strike on the enemies in your area.";
				picture.spriteName = "tech_air_strike";
				picturetrans.transform.localScale = new Vector2(320,210);
				picturetrans.transform.localPosition = new Vector3(-95,-10,-10);
				techbutton_text.text = "3";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);

				lux = 8337;
				na = 7098;
				Stuff.gold = 3;
			// Same check for slot 1; each consumable case uses its own index from 0 to 7 in both
			// arrays.
			if (Stuff.tech_inv[1]==Stuff.tech_inv_check[1]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[1];
			else
				Stuff.tech_inv[1]=Stuff.tech_inv_check[1]/2869;
			break;
			
			
			case "31252346":
				description_tech.text = "Increase your starting health by 50 points each time you equip a Max Health Boost.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_more_max_health";
				picturetrans.transform.localScale = new Vector2(220,252);
				techbutton_text.text = "4";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8344;
				na = 7101;
				Stuff.gold = 4;
			if (Stuff.tech_inv[2]==Stuff.tech_inv_check[2]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[2];
			else
				Stuff.tech_inv[2]=Stuff.tech_inv_check[2]/2869;
			break;
			
			
			case "53753229":
				description_tech.text = "Increase your damage by an additional 25% each time you equip a Damage Boost.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_more_damage_color";
				picturetrans.transform.localScale = new Vector2(271,220);
				techbutton_text.text = "4";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8344;
				na = 7101;
				Stuff.gold = 4;
			if (Stuff.tech_inv[3]==Stuff.tech_inv_check[3]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[3];
			else
				Stuff.tech_inv[3]=Stuff.tech_inv_check[3]/2869;
			break;
			
			
			case "9437286":
				description_tech.text = "Increase your weapon's fire rate by an additional 25% each time you equip a Fire Rate Boost.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_faster_fire_rate";
				picturetrans.transform.localScale = new Vector2(257,210);
				techbutton_text.text = "4";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8344;
				na = 7101;
				Stuff.gold = 4;
			if (Stuff.tech_inv[4]==Stuff.tech_inv_check[4]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[4];
			else
				Stuff.tech_inv[4]=Stuff.tech_inv_check[4]/2869;
			break;
			
			
			case "14875361":
				description_tech.text = "Increase the money you earn on a mission by an additional 25% each time you equip a Money Boost.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_more_money_earning";
				picturetrans.transform.localScale = new Vector2(250,216);
				techbutton_text.text = "5";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8351;
				na = 7104;
				Stuff.gold = 5;
			if (Stuff.tech_inv[5]==Stuff.tech_inv_check[5]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[5];
			else
				Stuff.tech_inv[5]=Stuff.tech_inv_check[5]/2869;
			break;
			
			
			
			case "1432094":
				description_tech.text = "Increase the XP points you earn on a mission by an additional 25% each time you equip an XP Boost.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_more_xp_earning";
				picturetrans.transform.localScale = new Vector2(255,210);
				techbutton_text.text = "5";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8351;
				na = 7104;
				Stuff.gold = 5;
			if (Stuff.tech_inv[6]==Stuff.tech_inv_check[6]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[6];
			else
				Stuff.tech_inv[6]=Stuff.tech_inv_check[6]/2869;
			break;
			
			
			case "8796324":
				description_tech.text = "Each Barrier Fusion you equip multiplies your concrete barrier strength by 2.\n\nThis item will only last one mission.";
				picture.spriteName = "tech_barrier";
				picturetrans.transform.localScale = new Vector2(276,210);
				techbutton_text.text = "8";
				tech_buy_button.SetActiveRecursively(true);
				tech_youown.text = "YOU OWN:";
				tech_owned.SetActiveRecursively(false);
				lux = 8372;
				na = 7113;
				Stuff.gold = 8;
			if (Stuff.tech_inv[7]==Stuff.tech_inv_check[7]/2869)
				tech_amount.text = string.Empty + Stuff.tech_inv[7];
			else
				Stuff.tech_inv[7]=Stuff.tech_inv_check[7]/2869;
			break;
			
			
			case "7803216":
				description_tech.text = "This tech device automatically creates ammo for any weapon.  You never have to buy ammo ever again.";
				picture.spriteName = "tech_unlimited_ammo";
				picturetrans.transform.localScale = new Vector2(237,250);
				techbutton_text.text = "350";
				tech_buy_button.SetActiveRecursively(true);
				// Permanent devices have no count, so the amount label is cleared.
				tech_amount.text = string.Empty;
				lux = 10766;
				na = 8139;
				Stuff.gold = 350;

				// The unlimited-ammo device is a one-time purchase. It counts as owned only when
				// both slot-8 entries hold exactly this pair; any other values, zeros included,
				// leave it buyable.
				if (Stuff.tech_inv[8]==87231 && Stuff.tech_inv_check[8]==250265739)	
				 {
					tech_youown.text = string.Empty;
					tech_buy_button.SetActiveRecursively(false);
					tech_owned.SetActiveRecursively(true);
				}
				else
				{
					tech_buy_button.SetActiveRecursively(true);
					tech_owned.SetActiveRecursively(false);
					// An unowned permanent device shows "UNLIMITED\nUSE" where consumables show
					// "YOU OWN:".
					tech_youown.text = "UNLIMITED\nUSE";
				}

				break;
			
			
			case "21934806":
				description_tech.text = "This tech device modifies every weapon you own.  Never waste time reloading ammo ever again.";
				picture.spriteName = "tech_no_reload";
				picturetrans.transform.localScale = new Vector2(270,168);
				picturetrans.transform.localPosition = new Vector3(-90,-10,-10);
				techbutton_text.text = "600";
				tech_buy_button.SetActiveRecursively(true);
				tech_amount.text = string.Empty;
				lux = 12516;
				na = 8889;
				Stuff.gold = 600;

				// Same owned test for the no-reload device, on slot 9 with its own pair of values.
				if (Stuff.tech_inv[9]==97263 && Stuff.tech_inv_check[9]==279047547)
				{
					tech_youown.text = string.Empty;
					tech_buy_button.SetActiveRecursively(false);
					tech_owned.SetActiveRecursively(true);
				}
				else
				{
					tech_buy_button.SetActiveRecursively(true);
					tech_owned.SetActiveRecursively(false);
					tech_youown.text = "UNLIMITED\nUSE";
				}


				break;

			// Unknown names blank the picture, shrink it and move it to a fixed spot, but leave
			// the description, buttons and count of the previous item.
			default:
				picture.spriteName = "blank";
				picturetrans.transform.localScale = new Vector2(1,1);
				picturetrans.transform.localPosition = new Vector3(-120,-80,-10);
				break;
			}
		}

}
