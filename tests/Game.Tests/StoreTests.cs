/*
 * Tests for the war-map store, run through the GameTest harness. Each test builds a small scene
 * with Host.Scene and wires components the way the Inspector would, often by setting public fields
 * through reflection. It then drives the scene with clicks or frame steps. Results are checked
 * through the global Stuff state, label texts, transform positions, and the host's recorded log,
 * animations and Android calls. The last test checks the itemDB tables against one another without
 * calling Host.Scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J9 store navigation, J10 item details, J11 buy ammo, J12 bank and packs
public class StoreTests : GameTest
{

	[Fact]
	public void RecommendedWeaponOpensLongGunsTabAndScrollsToIt()
	{
		// Assigned inside the Host.Scene callback, which must have run by the time the click below
		// uses it.
		current_button_store_RecWeapon button = null;
		Host.Scene("war_map", () =>
		{
			button = Add<current_button_store_RecWeapon>(Window + "Panel_mission/Button_recweapon");
			// For each tab, reflection fills the fields named tab + "_panel", "_panel_clipping"
			// and "_panel_spring", so a new tab needs public fields with exactly those names;
			// GetField returns null for a missing name and SetValue then throws.
			foreach (string tab in new[] { "smallguns", "longguns", "heavyguns", "melee" })
			{
				GameObject panel = Host.Create(Window + "Panel_store_guns/Panel_" + tab, typeof(UIPanel), typeof(SpringPanel));
				typeof(current_button_store_RecWeapon).GetField(tab + "_panel").SetValue(button, panel.transform);
				typeof(current_button_store_RecWeapon).GetField(tab + "_panel_clipping").SetValue(button, panel.GetComponent<UIPanel>());
				typeof(current_button_store_RecWeapon).GetField(tab + "_panel_spring").SetValue(button, panel.GetComponent<SpringPanel>());
			}
		});
		// The asserts below expect item 10 to resolve to the long guns tab.
		Stuff.recommended_weapon = 10;
		Host.Click(button.gameObject);

		Assert.Equal("buttontop_longguns", Stuff.current_button);
		Assert.True(Stuff.switched_button);
		Assert.Equal("Panel_mission_guns", Stuff.store_back_button);
		// The chosen panel is scrolled to 307.5, its clip range moves to -380, and its spring
		// target matches the new position so the panel stays where it was put.
		Assert.Equal(307.5f, button.longguns_panel.localPosition.y);
		Assert.Equal(-380f, button.longguns_panel_clipping.clipRange.y);
		Assert.Equal(307.5f, button.longguns_panel_spring.target.y);
		// Small guns stays at 0, so only the tab holding the weapon is scrolled.
		Assert.Equal(0f, button.smallguns_panel.localPosition.y);
	}

	[Fact]
	public void TabButtonShowsAdAndAddMoneyClosesTheOpenSection()
	{
		button_addmoney addmoney = null;
		Host.Scene("war_map", () =>
		{
			Add<current_button_store_armor>(Window + "Panel_store/Button_armor");
			// Host.Create builds the Panel_buy parent along the path, which is why the Find on the
			// next line succeeds.
			addmoney = Host.Create(Window + "Panel_buy/Button_addmoney", typeof(button_addmoney), typeof(UIButtonPlayAnimation_DUU)).GetComponent<button_addmoney>();
			addmoney.buy_screen = GameObject.Find(Window + "Panel_buy");
			addmoney.store_guns = Add<Animation>(Window + "Panel_store_guns");
			addmoney.store_armor = Add<Animation>(Window + "Panel_store_armor");
			// Only the armor section gets a section_close clip; the add-money click plays it on
			// the section named by Stuff.store_name.
			addmoney.store_armor.clip = new AnimationClip { name = "section_close" };
		});
		Host.Click(GameObject.Find(Window + "Panel_store/Button_armor"));
		Assert.Equal("buttontop_armor", Stuff.current_button);
		Assert.Equal("Panel_buttons_armor", Stuff.store_back_button);
		// Besides switching the tab and the back target, the click requests an ad, which shows up
		// in Host.Log.
		Assert.Contains("GGManager: showAD 3", Host.Log);

		// Set by hand so that add money knows which section is open and must close.
		Stuff.store_name = "Panel_store_armor";
		Host.Click(addmoney.gameObject);
		Assert.Equal(new[] { "Panel_store_armor:section_close" }, Host.Animations);
		Assert.False(addmoney.buy_screen.activeSelf);
		Assert.Equal("Panel_store", Stuff.store_back_button);
	}

	[Fact]
	public void ArmorUnderTheRayShowsPriceOrPadlockOrOwned()
	{
		const string Armor = Window + "Panel_store_armor/";
		Host.Scene("war_map", () =>
		{
			// Every label the armor details view writes to must exist, or the ray script would
			// fail to find it.
			foreach (string label in new[] { "Buttons/Label_title", "Buttons/Button_buy/Label", "Buttons/Button_locked/Label_locked", "Buttons/Button_locked/Label_level",
				"Buttons/Button_gold_buy/Label_buynow", "Buttons/Button_gold_buy/Label", "helmets_info/Label_healthFactor", "helmets_info/Label_reloadFactor",
				"helmets_info/Label_speedFactor", "helmets_info/Label_accuracyFactor" })
				Add<UILabel>(Armor + label);
			Add<UISprite>(Armor + "Buttons/weapon_image");
			Host.Create(Armor + "Buttons/Button_owned");
			Host.Create(Armor + "Buttons/padlock");
			// The ray sits at local z 100 and List at z 50, so arm3 at List's origin lies on the
			// ray's line while hel2, 200 units up, does not.
			Add<BoxCollider>(Armor + "List/arm3").size = new Vector3(100, 100, 10);
			Add<BoxCollider>(Armor + "List/hel2").size = new Vector3(100, 100, 10);
			GameObject.Find(Armor + "List/hel2").transform.localPosition = new Vector3(0, 200, 0);
			Host.Create(Armor + "List").transform.localPosition = new Vector3(0, 0, 50);
			Add<DUU_store_database_armor>(Armor + "ray").transform.localPosition = new Vector3(0, 0, 100);
		});
		// Level 5 clears the level requirement of the armor under the ray, so the details show its
		// cash price and the buy button; at level 2 they switch to the lock, which shows level 4
		// and an unlock price of 15.
		Stuff.player_level = 5;
		Host.Step();
		Assert.Equal("Police Vest", Text(Armor + "Buttons/Label_title"));
		Assert.Equal("3000", Text(Armor + "Buttons/Button_buy/Label"));
		Assert.Equal("+30 pts", Text(Armor + "helmets_info/Label_healthFactor"));
		Assert.Equal("arm3", Get<UISprite>(Armor + "Buttons/weapon_image").spriteName);
		Assert.NotNull(GameObject.Find(Armor + "Buttons/Button_buy"));
		Assert.Null(GameObject.Find(Armor + "Buttons/padlock"));

		Stuff.player_level = 2;
		Host.Step();
		Assert.Equal("4", Text(Armor + "Buttons/Button_locked/Label_level"));
		Assert.Equal("Unlock", Text(Armor + "Buttons/Button_gold_buy/Label_buynow"));
		Assert.Equal("15", Text(Armor + "Buttons/Button_gold_buy/Label"));
		Assert.NotNull(GameObject.Find(Armor + "Buttons/padlock"));
		Assert.Null(GameObject.Find(Armor + "Buttons/Button_buy"));

		// These slot-38 entries make the armor under the ray read as owned, and owned hides both
		// the padlock and the gold buy button.
		Stuff.items_list[38] = "qv3";
		Stuff.items_check[38] = "4a7";
		Host.Step();
		Assert.NotNull(GameObject.Find(Armor + "Buttons/Button_owned"));
		Assert.Null(GameObject.Find(Armor + "Buttons/padlock"));
		Assert.Null(GameObject.Find(Armor + "Buttons/Button_gold_buy"));

		// Moving List to y -200 puts hel2 at 200 − 200 = 0, on the ray, so the details switch to
		// the helmet.
		GameObject.Find(Armor + "List").transform.localPosition = new Vector3(0, -200, 50);
		Host.Step();
		Assert.Equal("Bandana", Text(Armor + "Buttons/Label_title"));
	}

	[Fact]
	public void BuyAmmoTakesTheCostAndAddsAClipOnlyWhenMoneySuffices()
	{
		Host.Scene("war_map", () => Add<buy_ammo>(Window + "Panel_store_guns/Button_buyammo"));
		GameObject button = GameObject.Find(Window + "Panel_store_guns/Button_buyammo");
		// The asserts expect this selection, together with items_list[10], to resolve to item 10,
		// whose ammo_cost and clipsize drive the numbers below.
		Stuff.selected_item = "2305986";
		Stuff.items_list[10] = "s0";
		Stuff.weapon_ammo[10] = 5;
		SetMoney(1000);
		Host.Click(button);
		// A successful buy takes exactly ammo_cost[10] and adds exactly one clipsize[10] to the
		// five rounds held.
		MoneyIs(1000 - itemDB.ammo_cost[10]);
		Assert.Equal(5 + itemDB.clipsize[10], Stuff.weapon_ammo[10]);

		// 50 is assumed to be below ammo_cost[10], so this click must change neither money nor
		// ammo.
		SetMoney(50);
		Host.Click(button);
		MoneyIs(50);
		Assert.Equal(5 + itemDB.clipsize[10], Stuff.weapon_ammo[10]);
	}

	[Fact]
	public void BankButtonBringsBankInWithLocalPricesAndCloseTakesItAway()
	{
		const string Store = Window + "Panel_store/";
		Host.Scene("war_map", () =>
		{
			var open = BankButton(Store + "Button_IAP_bank");
			Add<UILabel>(Window + "Panel_bank/Gold_1/Label_price").text = "$2.99";
			Add<UILabel>(Window + "Panel_bank/Gold_5/Label_price").text = "$49.99";
			Add<show_bank_close>(Window + "Panel_bank/Button_close").bank_panel = open.bank_panel;
		});
		// One frame lets the bank set-up register with the Android purchase helper before any
		// click.
		Host.Step();
		Assert.Contains("org.roid.purchase.PurchaseHelper.addPurchase()", Host.AndroidCalls);

		Host.Click(GameObject.Find(Store + "Button_IAP_bank"));
		Transform bank = GameObject.Find(Window + "Panel_bank").transform;
		Assert.Equal(new Vector3(0, 0, -20), bank.localPosition);
		// Opening also parks Panel_IAP at (1700, -1800, -20) and brings the first-purchase bonus
		// forward to (0, -30, -45).
		Assert.Equal(new Vector3(1700, -1800, -20), GameObject.Find(Window + "Panel_IAP").transform.localPosition);
		// Opening rewrites the dollar texts set in the scene, so these asserts fail if the preset
		// prices are left in place.
		Assert.Equal("8$", Text(Window + "Panel_bank/Gold_1/Label_price"));
		Assert.Equal("138$", Text(Window + "Panel_bank/Gold_5/Label_price"));
		Assert.Equal(new Vector3(0, -30, -45), GameObject.Find(Window + "Panel_firstpurch_bonus").transform.localPosition);

		// Set by hand so that the close click has a shown flag to clear.
		Stuff.bank_shown = true;
		Host.Click(GameObject.Find(Window + "Panel_bank/Button_close"));
		Assert.Equal(new Vector3(1700, 900, -20), bank.localPosition);
		Assert.False(Stuff.bank_shown);
	}

	[Fact]
	public void ComboPackShowsOwnedOnlyWhenItsFlagIsSet()
	{
		show_bank_open packs = null;
		Host.Scene("war_map", () =>
		{
			packs = BankButton(Window + "Panel_store/Button_IAP_packs");
			// The ten packs a to j are wired into the fields pack_a to pack_j by name, each with
			// the background and label its owned state writes to.
			foreach (char c in "abcdefghij")
			{
				string pack = Window + "Panel_combopack/Buy_pack_" + c;
				Add<UISlicedSprite>(pack + "/Background");
				Add<UILabel>(pack + "/Label");
				typeof(show_bank_open).GetField("pack_" + c).SetValue(packs, Add<button_buypack_owned>(pack));
			}
		});
		// Per the asserts, equip[61] is the flag for pack b and equip[60] the flag for pack a; any
		// other pack stays on Buy.
		Stuff.equip[61] = 10;
		Host.Step();
		Assert.Equal("Buy", packs.pack_a.label.text);
		Assert.Equal("Owned", packs.pack_b.label.text);

		// Pack a's flag is raised after the first refresh, so it reads Owned only because opening
		// the panel refreshes the packs again.
		Stuff.equip[60] = 10;
		Host.Click(packs.gameObject);
		Assert.Equal(new Vector3(0, 0, -20), packs.combopack_panel.localPosition);
		Assert.Equal("Owned", packs.pack_a.label.text);
		// An owned pack also swaps its background sprite, not just its label.
		Assert.Equal("Square_Toggle_1_downOver", packs.pack_a.background.spriteName);
		Assert.Equal("Buy", packs.pack_c.label.text);
	}

	[Fact]
	public void ItemDataAgreesWithEncodedPricesAndTheCodesOfTheCode()
	{
		// Ids 1 to 91 are checked and unnamed ids are skipped. For example, goldprice 15 must give
		// lux (15 + 1188) × 7 = 8421 and na (15 + 2363) × 3 = 7134.
		for (int id = 1; id < 92; id++)
		{
			if (itemDB.name[id] == null) continue;
			Assert.Equal((itemDB.goldprice[id] + 1188) * 7, itemDB.lux[id]);
			Assert.Equal((itemDB.goldprice[id] + 2363) * 3, itemDB.na[id]);
			// Ids from 75 up are not checked against cashprice. Below that, cashprice 3000 must
			// give bin 37765 and aws (3000 + 7546) × 3 = 31638.
			if (id >= 75) continue;
			Assert.Equal(itemDB.cashprice[id] + 34765, itemDB.bin[id]);
			Assert.Equal((itemDB.cashprice[id] + 7546) * 3, itemDB.aws[id]);
		}
		// There are 77 named items in all, counted as five groups.
		Assert.Equal(22 + 7 + 33 + 8 + 7, itemDB.name.Count(n => n != null));
		var ammo = Add<buy_ammo>("ammo");
		// Round trip for guns 1 to 22: hgc[gun] as the selected item must make MarkasBought
		// resolve weapon_ID back to that same gun.
		for (int gun = 1; gun <= 22; gun++)
		{
			Stuff.selected_item = itemDB.hgc[gun];
			ammo.MarkasBought();
			Assert.Equal(gun, ammo.weapon_ID);
		}
	}
}
