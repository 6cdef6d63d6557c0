/*
 * Exercises the war map's loadout panel by building its object tree in a test scene. Each test
 * then clicks slots, item buttons and the yes buttons of the buy and unlock screens, and checks
 * Stuff, the money totals and the labels and sprites the panel shows. Each test seeds Stuff first
 * (owned items, equipped items, level, money) and only then calls Build, so the panel sees that
 * state when its scene first steps. Choose pairs a slot click with an item click and steps the
 * host after each click.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// J13 loadout: equip owned items, buy or unlock the rest
public class LoadoutTests : GameTest
{
	/// <summary>
	/// Every object path below starts with this prefix and ends in '/', so paths are built by plain
	/// concatenation. Build trims the slash only when it creates the panel object itself.
	/// </summary>
	const string P = Window + "Panel_loadout/";
	/// <summary>
	/// Public instance fields only; Build uses these flags to find the panel's button and screen
	/// fields by name.
	/// </summary>
	const BindingFlags Pub = BindingFlags.Public | BindingFlags.Instance;

	/// <summary>
	/// Reads the sprite name a slot's Image shows, which is how the tests see what got equipped:
	/// Sprite("Select Weapon 1") gives the icon name of the equipped weapon.
	/// </summary>
	static string Sprite(string slot) { return Get<UISprite>(P + slot + "/Image").spriteName; }

	/// <summary>Panel_loadout as the scene holds it: slots (and their LOCK twins), item grids, buy and unlock screens.</summary>
	static loadout_switch_inventory_ZO Build()
	{
		// Indexes 14 to 17 receive the same code with the suffixes 1 to 4, and they are written
		// before the scene exists so the panel reads them on its first step.
		for (int i = 0; i < 4; i++) Stuff.tech_slot_equipped[14 + i] = "61927042" + (i + 1);   // empty equipment slots, as the loadout marks them
		// Assigned inside the scene callback, so it stays null until Host.Scene runs that
		// callback.
		loadout_switch_inventory_ZO loadout = null;
		Host.Scene("war_map", () =>
		{
			loadout = Add<loadout_switch_inventory_ZO>(P.TrimEnd('/'));
			// Gun panels gun2 to gun22 and gun27 to gun33: Range(2, 21) yields 2..22 and Range(27,
			// 7) yields 27..33, so gun0, gun1 and gun23 to gun26 get no panel.
			var guns = Enumerable.Range(2, 21).Concat(Enumerable.Range(27, 7)).Select(i => "guns/UIGrid_guns/gun" + i);
			// Armor, helmet and shoe grids each get 11 panels numbered 1 to 11, e.g. arm1 to
			// arm11.
			var wear = new[] { "armor/UIGrid_armor/arm", "helmets/UIGrid_helmets/hel", "shoes/UIGrid_shoes/sho" }.SelectMany(g => Enumerable.Range(1, 11).Select(i => g + i));
			// Each gun and wear panel gets the same child tree: an item script, a background, a
			// button with its label, and a padlock.
			foreach (string item in guns.Concat(wear).Select(g => P + "UIPanel_" + g))
			{
				Host.Create(item, typeof(current_inventory_item));
				Add<UISlicedSprite>(item + "/Buttons_Group/background");
				Add<UISlicedSprite>(item + "/Buttons_Group/Button/button");
				Add<UILabel>(item + "/Buttons_Group/Button/button_label");
				Host.Create(item + "/Buttons_Group/padlock");
			}
			// Power-ups pow1 to pow6 and equipment equ1 to equ8 use the Buttons_Group_equpment
			// tree instead, with separate buy and equip buttons and an amount label.
			var counted = Enumerable.Range(1, 6).Select(i => "tech/UIGrid_tech/pow" + i).Concat(Enumerable.Range(1, 8).Select(i => "equ/UIGrid_equ/equ" + i));
			foreach (string item in counted.Select(g => P + "UIPanel_" + g))
			{
				Add<UISlicedSprite>(item + "/Buttons_Group_equpment/background");
				// The label is created at the deepest path so that its parent, the button object,
				// exists; the buy script then goes on that parent, which is the object the tests
				// click.
				Host.Create(item + "/Buttons_Group_equpment/Button_buy/button_label", typeof(UILabel)).transform.parent.gameObject.AddComponent(typeof(equipmenu_buy_equips));
				Host.Create(item + "/Buttons_Group_equpment/Button_equip/button_label", typeof(UILabel)).transform.parent.gameObject.AddComponent(typeof(equipmenu_equip_equips));
				UILabel amount = Add<UILabel>(item + "/Group/Label");
				// Power-up labels are also stored in power_amount by their last digit: item.Last()
				// - '0' turns "pow3" into 3, so indexes 1 to 6 are filled.
				if (item.Contains("/pow")) loadout.power_amount[item.Last() - '0'] = amount;
			}
			// Both the tech grid and the nonstop grid hold a pow_nonstop button label.
			foreach (string nonstop in new[] { "tech/UIGrid_tech", "nonstop/UIGrid_nonstop" })
				Add<UILabel>(P + "UIPanel_" + nonstop + "/pow_nonstop/Buttons_Group/Button/button_label");
			var slots = new[] { "Select Weapon 1", "Select Weapon 2", "Select Armor", "Select Helmet", "Select Shoes" }
				.Concat(Enumerable.Range(1, 4).Select(i => "Select Equip " + i)).Concat(Enumerable.Range(1, 5).Select(i => "Tech " + i));
			// Only Weapon 2, Equip 3, Equip 4 and Tech 3 to 5 get a LOCK twin. The tests expect
			// one object of each pair to be gone after the first step, depending on what is
			// unlocked.
			foreach (string slot in slots.Concat(new[] { "Select Weapon 2", "Select Equip 3", "Select Equip 4", "Tech 3", "Tech 4", "Tech 5" }.Select(s => s + " LOCK")))
			{
				Add<current_inventory_slot>(P + slot);
				Add<UISprite>(P + slot + "/Image");
				Add<UILabel>(P + slot + "/Label");
				Host.Create(P + slot + "/Background_highlight");
				Host.Create(P + slot + "/Powerup");
			}
			// The nonstop slot has its own slot type, and its image and highlight are set as
			// fields rather than left to be found by path.
			var nonstopSlot = Add<current_inventory_slot_ZO_NonStop>(P + "Select NonStop");
			nonstopSlot.nonstop_image = Add<UISprite>(P + "Select NonStop/Image");
			nonstopSlot.metalbackground = Host.Create(P + "Select NonStop/Background_highlight").transform;
			// the Inspector's fields
			loadout.inventory_window = Host.Create(P + "inventory_window");
			// Fills gun_inventory, armor_inventory and the rest by reflection. Only gun and helmet
			// have plural panel names, so "gun" maps to UIPanel_guns and "helmet" to
			// UIPanel_helmets, while the other kinds are used as they stand.
			foreach (string kind in new[] { "gun", "armor", "helmet", "shoes", "tech", "nonstop", "equ" })
				typeof(loadout_switch_inventory_ZO).GetField(kind + "_inventory").SetValue(loadout,
					GameObject.Find(P + "UIPanel_" + (kind == "gun" ? "guns" : kind == "helmet" ? "helmets" : kind)));
			// Names containing "unlock" go under unlock_screen/ and the rest under buy_screen/.
			// UILabel fields get a label, and all other fields get a bare object.
			foreach (FieldInfo f in typeof(loadout_switch_inventory_ZO).GetFields(Pub).Where(f => f.Name.StartsWith("button_") || f.Name.Contains("_screen_")))
			{
				string path = P + (f.Name.Contains("unlock") ? "unlock_screen/" : "buy_screen/") + f.Name;
				f.SetValue(loadout, f.FieldType == typeof(UILabel) ? Add<UILabel>(path) : Host.Create(path));
			}
			// These are looked up after the loop because the loop's paths are what create the
			// buy_screen and unlock_screen parents.
			loadout.buy_screen = GameObject.Find(P + "buy_screen");
			loadout.unlock_screen = GameObject.Find(P + "unlock_screen");
			// Both yes buttons carry the button_buy_yes script; the unlock one differs only in its
			// screen and the unlock_button flag.
			loadout.button_buy_yes.AddComponent<button_buy_yes>().screen = loadout.buy_screen;
			var unlock_yes = loadout.button_unlock_yes.AddComponent<button_buy_yes>();
			unlock_yes.screen = loadout.unlock_screen;
			unlock_yes.unlock_button = true;
			// After a purchase, the buying test expects a star_effect(Clone) in the scene, made
			// from this prefab.
			loadout.star_effect = Host.Prefab("star_effect");
			loadout.non_stop_button = GameObject.Find(P + "UIPanel_nonstop/UIGrid_nonstop/pow_nonstop/Buttons_Group/Button");
			Scenes.WireFonts(loadout);
		});
		// One step runs the scene once before the panel is returned, so the first assertions see
		// the panel after its start-up.
		Host.Step();
		return loadout;
	}

	/// <summary>
	/// Each click gets its own step, so the slot has opened its item grid before the item is
	/// clicked.
	/// </summary>
	static void Choose(string slot, string item)
	{
		Host.Click(GameObject.Find(P + slot));
		Host.Step();
		Host.Click(GameObject.Find(P + item));
		Host.Step();
	}

	[Fact]
	public void OwnedRifleGoesIntoTheSecondWeaponSlot()
	{
		Stuff.items_list[2] = "s0"; Stuff.items_check[2] = "357174"; Stuff.weapons_equipped[0] = "3454370";   // ATK-9 pistol
		Stuff.items_list[8] = "s1"; Stuff.items_check[8] = "901696";                                          // assault rifle, 8 * 87
		// With this entry set, the test expects the Weapon 2 LOCK twin to be gone and the real
		// Weapon 2 slot to remain.
		Stuff.locked_slots[8] = "dsa4532g";
		loadout_switch_inventory_ZO loadout = Build();
		Assert.Equal("SG_B_atk9", Sprite("Select Weapon 1"));
		Assert.Null(GameObject.Find(P + "Select Weapon 2 LOCK"));
		// Equip 3 has no matching entry, so only its LOCK twin is left.
		Assert.Null(GameObject.Find(P + "Select Equip 3"));

		Host.Click(GameObject.Find(P + "Select Weapon 2"));
		Host.Step();
		Assert.True(loadout.gun_inventory.activeSelf);
		// Index 8 of gunbutton_label belongs to gun8, the rifle owned through items_list[8].
		Assert.Equal("Equip", loadout.gunbutton_label[8].text);
		Assert.Equal("Unlock", loadout.gunbutton_label[9].text);   // level 4, the player is level 0
		Host.Click(GameObject.Find(P + "UIPanel_guns/UIGrid_guns/gun8"));
		Host.Step();

		// Equipping into the second slot writes index 1 and leaves the pistol at index 0; the gun
		// grid then closes.
		Assert.Equal("9784338", Stuff.weapons_equipped[1]);
		Assert.Equal("3454370", Stuff.weapons_equipped[0]);
		Assert.Equal("LG_A_rifle", Sprite("Select Weapon 2"));
		Assert.False(loadout.gun_inventory.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void BuyScreenShowsThePriceOrNotEnoughAndYesPaysEveryMoneyCopyAndShowsTheGunOwned()
	{
		// Level 6 is below gun12's level, so the test expects gun12 to open the unlock screen with
		// a gold price rather than the buy screen.
		Stuff.player_level = 6;
		loadout_switch_inventory_ZO loadout = Build();
		Choose("Select Weapon 1", "UIPanel_guns/UIGrid_guns/gun12");   // level 10: gold unlocks it
		Assert.True(loadout.unlock_screen.activeSelf);
		Assert.Equal("Not enough funds!", loadout.unlock_screen_text.text);
		Assert.Equal("50", loadout.unlock_screen_price.text);

		// 8999 is one short of the price and 10000 covers it, so both sides of the boundary are
		// checked; the money stays unspent through the loop.
		foreach (int money in new[] { 8999, 10000 })   // the sniper rifle costs 9000
		{
			SetMoney(money);
			Choose("Select Weapon 1", "UIPanel_guns/UIGrid_guns/gun10");
			Assert.True(loadout.buy_screen.activeSelf);
			// The buy text carries two spaces between "Buy" and the item name, as the panel writes
			// it.
			Assert.Equal(money < 9000 ? "Not enough funds!" : "Buy  Sniper Rifle", loadout.buy_screen_text.text);
			Assert.Equal("9000", loadout.buy_screen_price.text);
			Assert.Equal(money >= 9000, loadout.button_buy_yes.activeSelf);
			Assert.Equal(money < 9000, loadout.button_addmoney.activeSelf);
			MoneyIs(money);
		}
		// The last Choose left the sniper rifle selected, so the yes click below buys that item.
		Assert.Equal("2305986", Stuff.selected_item);
		Host.Click(loadout.button_buy_yes);
		Host.Step();
		// 10000 - 9000 = 1000 left after the purchase.
		MoneyIs(1000);
		Assert.False(loadout.buy_screen.activeSelf);
		Assert.Equal("Equip", loadout.gunbutton_label[10].text);
		Assert.NotNull(GameObject.Find("star_effect(Clone)"));

		// Now that the rifle is owned, the same pick equips it instead of opening the buy screen.
		Choose("Select Weapon 1", "UIPanel_guns/UIGrid_guns/gun10");
		Assert.Equal("2305986", Stuff.weapons_equipped[0]);
		Assert.Equal("LG_C_sniper", Sprite("Select Weapon 1"));
		NoExceptions();
	}

	[Fact]
	public void OwnedEquipmentShowsItsCountAndAPowerUpIsUsedUp()
	{
		Stuff.equip[3] = 3; Stuff.equip[23] = 69;    // 3 medkits
		Stuff.equip[15] = 2; Stuff.equip[35] = 70;   // 2 health boosts
		// 10 gold covers the price of 4 shown below, so the screen offers the purchase instead of
		// "Not enough funds!".
		SetGold(10);
		loadout_switch_inventory_ZO loadout = Build();
		// The equip button of equ1 fills Equip 1, and the slot label then shows the owned count of
		// 3.
		Choose("Select Equip 1", "UIPanel_equ/UIGrid_equ/equ1/Buttons_Group_equpment/Button_equip");
		Assert.Equal("x 3", Text(P + "Select Equip 1/Label"));
		Assert.Equal("equ1", Sprite("Select Equip 1"));
		// Equip slot 1 is stored at tech_slot_equipped[14], the first of the four entries Build
		// seeded.
		Assert.Equal("23086752", Stuff.tech_slot_equipped[14]);

		// equ2 is not owned, so its buy button opens the gold screen, unlock_screen, rather than
		// buy_screen.
		Choose("Select Equip 2", "UIPanel_equ/UIGrid_equ/equ2/Buttons_Group_equpment/Button_buy");
		Assert.True(loadout.unlock_screen.activeSelf);
		Assert.Equal("Buy  Slow-Mo Grenade", loadout.unlock_screen_text.text);
		Assert.Equal("4", loadout.unlock_screen_price.text);
		Assert.Equal("89435731", Stuff.selected_item);

		// Equipping a power-up spends one: the test expects equip[15] to go from 2 to 1 and
		// equip[35] from 70 to 35.
		Choose("Tech 1", "UIPanel_tech/UIGrid_tech/pow1/Buttons_Group_equpment/Button_equip");
		Assert.Equal("health", Sprite("Tech 1"));
		Assert.Equal("25437336", Stuff.tech_slot_equipped[0]);
		Assert.Equal(1, Stuff.equip[15]);
		Assert.Equal(35, Stuff.equip[35]);

		// The nonstop slot opens its own grid and hides the tech grid.
		Host.Click(GameObject.Find(P + "Select NonStop"));
		Host.Step();
		Assert.True(loadout.nonstop_inventory.activeSelf);
		Assert.False(loadout.tech_inventory.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void ClickOnALockedSlotOffersToUnlockItForGoldAndYesOpensIt()
	{
		// 40 gold against an unlock price of 30 leaves 10 afterwards.
		SetGold(40);
		loadout_switch_inventory_ZO loadout = Build();
		Host.Click(GameObject.Find(P + "Tech 3 LOCK"));
		Host.Step(2);
		Assert.True(loadout.unlock_screen.activeSelf);
		Assert.Equal("Unlock", loadout.unlock_screen_text.text);
		Assert.Equal("30", loadout.unlock_screen_price.text);
		Assert.Equal("Unlock_Slot", Stuff.store_category);
		Assert.Equal("Tech 3 LOCK", Stuff.selected_item);
		// The star effect is aimed at the clicked lock's transform.
		Assert.Same(GameObject.Find(P + "Tech 3 LOCK").transform, loadout.star_position);
		Assert.False(Stuff.inventory_button_clicked);
		// mg_player_array[11] is expected to hold 40, the gold set above.
		Assert.Equal(40, Stuff.mg_player_array[11]);

		Host.Click(loadout.button_unlock_yes);
		Host.Step();
		Assert.False(loadout.unlock_screen.activeSelf);
		GoldIs(10);
		// Unlocking removes the LOCK twin and leaves the real Tech 3 slot.
		Assert.Null(GameObject.Find(P + "Tech 3 LOCK"));
		Assert.NotNull(GameObject.Find(P + "Tech 3"));
		// 29 gold does not cover the Weapon 2 unlock, so the screen shows "Not enough funds!" and
		// the add-money button.
		SetGold(29);
		Host.Click(GameObject.Find(P + "Select Weapon 2 LOCK"));
		Host.Step();
		Assert.Equal("Not enough funds!", loadout.unlock_screen_text.text);
		Assert.True(loadout.button_unlock_addmoney.activeSelf);
		NoExceptions();
	}
}
