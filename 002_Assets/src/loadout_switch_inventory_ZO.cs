/*
 * Runs the loadout screen. It copies the shared Stuff state into inspector fields, opens the
 * matching inventory grid when a loadout slot is clicked, checks and equips the item the player
 * picks, and redraws every slot picture from the stored equipment strings. Start caches grid
 * buttons and slot objects by scene path. Update then runs each frame: it calls CheckForLoadout
 * once after each enable, and UpdateInventory whenever a grid opens or a purchase completes. Other
 * screens talk to this one only through static Stuff fields such as inventory_slot,
 * inventory_button_clicked, inventory_item_selected and equip_purchase, which other code sets and
 * this class clears. An unowned item is passed to BuyItem or UnlockSlot, which fill Stuff price
 * fields, remember the slot for the star effect and show a confirmation window.
 */
using UnityEngine;

[System.Serializable]
public class loadout_switch_inventory_ZO : MonoBehaviour {
	//SortArrayString
	public string equipped_weapon1;
	public string equipped_weapon2;
	public string equipped_helmet;
	public string equipped_armor;
	public string equipped_shoes;
	/// <summary>
	/// Copies of Stuff.inventory_item_selected, inventory_item and inventory_slot for the current
	/// frame. The logic in Update reads Stuff directly, not these copies.
	/// </summary>
	public bool Stuff_inventory_item_selected;
	public string Stuff_inventory_item;
	public string Stuff_inventory_slot;
	
	//Inventory windows
	public GameObject inventory_window;
	public GameObject gun_inventory;
	public GameObject armor_inventory;
	public GameObject helmet_inventory;
	public GameObject shoes_inventory;
	public GameObject tech_inventory;
	public GameObject nonstop_inventory;
	public GameObject equ_inventory;
	
	//Gun Buttons
	public UISlicedSprite[] gunbackground_sprite = new UISlicedSprite[34];
	public UISlicedSprite[] gunbuttonsprite = new UISlicedSprite[34];
	public UILabel[] gunbutton_label = new UILabel[34];
	public Transform[] gunbutton_trans = new Transform[34];
	public GameObject[] gun_padlock = new GameObject[34];
	
	//Armor Buttons
	public UISlicedSprite[] armorbackground_sprite = new UISlicedSprite[12];
	public UISlicedSprite[] armorbuttonsprite = new UISlicedSprite[12];
	public UILabel[] armorbutton_label = new UILabel[12];
	public Transform[] armorbutton_trans = new Transform[12];
	public GameObject[] armor_padlock = new GameObject[12];
	
	//Helmet Buttons
	public UISlicedSprite[] helmetbackground_sprite = new UISlicedSprite[12];
	public UISlicedSprite[] helmetbuttonsprite = new UISlicedSprite[12];
	public UILabel[] helmetbutton_label = new UILabel[12];
	public Transform[] helmetbutton_trans = new Transform[12];
	public GameObject[] helmet_padlock = new GameObject[12];
	
	//Shoe Buttons
	public UISlicedSprite[] shoesbackground_sprite = new UISlicedSprite[12];
	public UISlicedSprite[] shoesbuttonsprite = new UISlicedSprite[12];
	public UILabel[] shoesbutton_label = new UILabel[12];
	public Transform[] shoesbutton_trans = new Transform[12];
	public GameObject[] shoes_padlock = new GameObject[12];
	
	//Power-Up Buttons
	public UISlicedSprite[] powerbackground_sprite = new UISlicedSprite[7];
	public UILabel[] power_amount = new UILabel[7];
	public GameObject[] power_equip = new GameObject[7];
	public UILabel[] power_buylabel = new UILabel[7];
	public UILabel[] power_equiplabel = new UILabel[7];
	public UILabel power_nonstop_1;
	public UILabel power_nonstop_2;
	
	//Equipment Buttons
	public UISlicedSprite[] equbackground_sprite = new UISlicedSprite[9];
	public UILabel[] equ_amount = new UILabel[9];
	public GameObject[] equ_equip = new GameObject[9];
	public UILabel[] equ_buylabel = new UILabel[9];
	public UILabel[] equ_equiplabel = new UILabel[9];
	
	//Buttons screen
	public GameObject back_button_default;
	public GameObject back_button_mission;
	public bool back_button_set = false;
	/// <summary>
	/// Set from outside this class. Update acts only on Panel_buttons and Panel_mission; for any
	/// other value it keeps trying each frame and leaves both back buttons as they are.
	/// </summary>
	public string store_back_button;
	
	/// <summary>
	/// Cleared by OnDisable, so the first Update after each enable redraws the whole loadout
	/// through CheckForLoadout.
	/// </summary>
	public bool loadout_checked = false;

	public int gun_ID;
	/// <summary>
	/// Gun IDs at or above this value are melee and get their slot image rotated to 77 degrees.
	/// Lower IDs, including 0 for an empty slot, are drawn with no rotation.
	/// </summary>
	public int melee_ID = 27;

	/// <summary>
	/// Scratch values shared by every branch of Update and CheckForLoadout. Each branch sets them
	/// through its switch before applying them, so an item with no case in a switch is drawn with
	/// whatever size the previous item left.
	/// </summary>
	public Vector2 picture_scale;
	public Vector2 picture_trans;
	
	//BuyItem() Function
	public GameObject buy_screen;
	public UILabel buy_screen_text;
	public UILabel buy_screen_price;
	public GameObject button_buy_yes;
	public GameObject button_buy_no;
	public GameObject button_addmoney;
	public GameObject button_okay;

	/// <summary>
	/// The unlock window, filled by BuyItem for gold items and by UnlockSlot for locked slots,
	/// using the same two button pairs.
	/// </summary>
	public GameObject unlock_screen;
	public UILabel unlock_screen_text;
	public UILabel unlock_screen_price;
	public GameObject button_unlock_yes;
	public GameObject button_unlock_no;
	public GameObject button_unlock_addmoney;
	public GameObject button_unlock_okay;
	/// <summary>
	/// Set by BuyItem, UnlockSlot or the non-stop branch to the slot being bought. When
	/// Stuff.equip_purchase turns true, star_effect is spawned at its position.
	/// </summary>
	public Transform star_position;
	public GameObject star_effect;
	GameObject star_effect_spawn;
	
	// SortArrayInt()
	public string armor_category;
	public int armor_ID;
	public int object_ID;
	/// <summary>
	/// Sprite name chosen in the power-up switch. A pow number outside 1 to 6 leaves the previous
	/// name in place.
	/// </summary>
	public string powerup_sprite;
	public int pow_ID;
	/// <summary>
	/// Hidden by UpdateInventory once non-stop is owned. This field is not looked up in Start, so
	/// it must be assigned in the inspector.
	/// </summary>
	public GameObject non_stop_button;
	
	//Load Equipment
	public int equ_ID;
	public int equ_sprite;
	
	/// <summary>
	/// Number (1 to 4) of the equip slot just filled, used by the duplicate check at the end of
	/// selection handling. It keeps its last value when the filled slot is not an equip slot.
	/// </summary>
	public int skip_check = 0;
	
	//Locked Slots
	public GameObject select_weapon2_UNLOCK;
	public GameObject select_weapon2_LOCK;
	public GameObject select_equip2_UNLOCK;
	public GameObject select_equip2_LOCK;
	public GameObject select_equip3_UNLOCK;
	public GameObject select_equip3_LOCK;
	public GameObject select_equip4_UNLOCK;
	public GameObject select_equip4_LOCK;
	public GameObject tech2_UNLOCK;
	public GameObject tech2_LOCK;
	public GameObject tech3_UNLOCK;
	public GameObject tech3_LOCK;
	public GameObject tech4_UNLOCK;
	public GameObject tech4_LOCK;
	public GameObject tech5_UNLOCK;
	public GameObject tech5_LOCK;
	
	//Update Dynamic Font
	public UIFont selected_font;
	public UIFont english_font;
	public UIFont korean_font;
	public UIFont japanese_font;
	public UIFont russian_font;
	public UIFont thai_font;
	public UIFont chinese_font;
	
	// Use this for initialization
	public virtual void Start () {
		//Select the dynamic font based on the client's language
		LanguageCode currentlanguage = Language.CurrentLanguage();
		if (currentlanguage == LanguageCode.KO) // KR
		{
			selected_font = korean_font;
		}
		else if (currentlanguage == LanguageCode.JA) // JP
		{
			selected_font = japanese_font;
		}
		else if (currentlanguage == LanguageCode.RU) // RU
		{
			selected_font = russian_font;
		}
		else if (currentlanguage == LanguageCode.TH) // TH
		{
			selected_font = thai_font;
		}
		else if (currentlanguage == LanguageCode.ZH) // native chinese
		{
			selected_font = chinese_font;
		}
		else
		{
			selected_font = english_font;
		}
		
		//Back button default
		back_button_default = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/button_back_default");
		
		//Back button mission
		back_button_mission = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/button_back_mission");
		
		//Buttons for Guns (1-22)
		int c=2;

		// Gun buttons are looked up by scene name gun2 to gun22 and stored at the same index, so
		// gunbutton_label[5] belongs to gun5. Each gun object needs a background, a Button with
		// button and button_label children, and a padlock.
		for (c=2; c<23; c++){
			gunbackground_sprite[c] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+c+"/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			gunbuttonsprite[c] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+c+"/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			gunbutton_label[c] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+c+"/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
			gunbutton_trans[c] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+c+"/Buttons_Group/Button").transform;
			gun_padlock[c] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+c+"/Buttons_Group/padlock");
		}
		
		//Buttons for Melee (27-33)
		int d;
		// Melee buttons gun27 to gun33 share the gun arrays. These loop bounds must match those in
		// UpdateInventory, which reads exactly these indices.
		for (d=27; d<34; d++){
			gunbackground_sprite[d] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+d+"/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			gunbuttonsprite[d] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+d+"/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			gunbutton_label[d] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+d+"/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
			gunbutton_trans[d] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+d+"/Buttons_Group/Button").transform;
			gun_padlock[d] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun"+d+"/Buttons_Group/padlock");
		}
		
		//Buttons for Armor
		for (int e=1; e<12; e++){
			armorbackground_sprite[e] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm"+e+"/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			armorbuttonsprite[e] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm"+e+"/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			armorbutton_label[e] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm"+e+"/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
			armorbutton_trans[e] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm"+e+"/Buttons_Group/Button").transform;
			armor_padlock[e] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm"+e+"/Buttons_Group/padlock");
		}		
		
		//Buttons for Helmets
		for (int f=1; f<12; f++){
			helmetbackground_sprite[f] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel"+f+"/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			helmetbuttonsprite[f] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel"+f+"/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			helmetbutton_label[f] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel"+f+"/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
			helmetbutton_trans[f] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel"+f+"/Buttons_Group/Button").transform;
			helmet_padlock[f] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel"+f+"/Buttons_Group/padlock");
		}
		
		//Buttons for Shoes
		for (int g=1; g<12; g++){
			shoesbackground_sprite[g] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho"+g+"/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			shoesbuttonsprite[g] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho"+g+"/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			shoesbutton_label[g] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho"+g+"/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
			shoesbutton_trans[g] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho"+g+"/Buttons_Group/Button").transform;
			shoes_padlock[g] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho"+g+"/Buttons_Group/padlock");
		}
		
		////Buttons for Powerups
		for (int h=1; h<7; h++){
			powerbackground_sprite[h] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow"+h+"/Buttons_Group_equpment/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			power_equip[h] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow"+h+"/Buttons_Group_equpment/Button_equip");
			power_buylabel[h] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow"+h+"/Buttons_Group_equpment/Button_buy/button_label").GetComponent(typeof(UILabel)) as UILabel;
			power_equiplabel[h] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow"+h+"/Buttons_Group_equpment/Button_equip/button_label").GetComponent(typeof(UILabel)) as UILabel;
			
			//Set dynamic font for Buy and Equip Label
			power_buylabel[h].font = selected_font;
			power_equiplabel[h].font = selected_font;
			
			//Set text of Buy and Equip Label
			power_buylabel[h].text = Language.Get("STORE_BUY");
			power_equiplabel[h].text = Language.Get("MAP_SIDEBAR_EQUIP");
		}
		
		
		//Set text of Non-Stop powerup
		power_nonstop_1 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow_nonstop/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
		power_nonstop_2 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_nonstop/UIGrid_nonstop/pow_nonstop/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
		
		//Set dynamic font for Non-Stop Buy button
		power_nonstop_1.font = selected_font;
		power_nonstop_2.font = selected_font;
		
		power_nonstop_1.text = Language.Get("STORE_BUY");
		power_nonstop_2.text = Language.Get("STORE_BUY");


		//Buttons for Equipment
		for (int i=1; i<9; i++){
			equbackground_sprite[i] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ"+i+"/Buttons_Group_equpment/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
			equ_equip[i] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ"+i+"/Buttons_Group_equpment/Button_equip");
			equ_amount[i] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ"+i+"/Group/Label").GetComponent(typeof(UILabel)) as UILabel;
			equ_buylabel[i] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ"+i+"/Buttons_Group_equpment/Button_buy/button_label").GetComponent(typeof(UILabel)) as UILabel;
			equ_equiplabel[i] = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ"+i+"/Buttons_Group_equpment/Button_equip/button_label").GetComponent(typeof(UILabel)) as UILabel;
			//Set dynamic font for Buy and Equip Label
			equ_buylabel[i].font = selected_font;
			equ_equiplabel[i].font = selected_font;
			
			//Set text of Buy and Equip Label
			equ_buylabel[i].text = Language.Get("STORE_BUY");
			equ_equiplabel[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
		}
		//Locked Slots
		select_weapon2_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2");
		select_weapon2_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2 LOCK");
		select_equip2_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 2");
		select_equip2_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 2 LOCK");
		select_equip3_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 3");
		select_equip3_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 3 LOCK");
		select_equip4_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 4");
		select_equip4_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 4 LOCK");
		tech2_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 2");
		tech2_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 2 LOCK");
		tech3_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 3");
		tech3_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 3 LOCK");
		tech4_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 4");
		tech4_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 4 LOCK");
		tech5_UNLOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 5");
		tech5_LOCK = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 5 LOCK");
	}
	
	
	/// <summary>
	/// Resetting the flag makes the next enable run CheckForLoadout again, so equipment changed
	/// while the screen was hidden is redrawn.
	/// </summary>
	public virtual void OnDisable(){
		loadout_checked = false;
		Debug.Log ("loadout deactivated");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//SortArrayString
		equipped_weapon1 = Stuff.weapons_equipped[0];
		equipped_weapon2 = Stuff.weapons_equipped[1];
		equipped_helmet = Stuff.helmet_equipped;
		equipped_armor = Stuff.armor_equipped;
		equipped_shoes = Stuff.shoes_equipped;
		Stuff_inventory_item_selected = Stuff.inventory_item_selected;
		Stuff_inventory_item = Stuff.inventory_item;
		Stuff_inventory_slot = Stuff.inventory_slot;
		
		
		// CheckForLoadout runs here once after each enable, before any click in the same frame is
		// handled.
		if (loadout_checked == false){
			CheckForLoadout();
			Debug.Log ("loadout activated");
			loadout_checked = true;
		}
		
		
		// The switch sets back_button_set only on a recognized value, so an unset
		// store_back_button is checked again next frame.
		if (back_button_set==false){
			switch (store_back_button){
			case "Panel_buttons":
				back_button_set = true;
				back_button_default.SetActiveRecursively(true);
				back_button_mission.SetActiveRecursively(false);
				break;
			case "Panel_mission":
				back_button_set = true;
				back_button_default.SetActiveRecursively(false);
				back_button_mission.SetActiveRecursively(true);
				break;
			}
		}
		
		
		// no_inventory is a close request from elsewhere. Resetting the slot to --- makes this
		// block run once per request, and --- matches none of the slot cases below.
		if (Stuff.inventory_slot == "no_inventory"){
			inventory_window.SetActiveRecursively(false);
			gun_inventory.SetActiveRecursively(false);
			armor_inventory.SetActiveRecursively(false);
			helmet_inventory.SetActiveRecursively(false);
			tech_inventory.SetActiveRecursively(false);
			shoes_inventory.SetActiveRecursively(false);
			nonstop_inventory.SetActiveRecursively(false);
			equ_inventory.SetActiveRecursively(false);
			Stuff.inventory_slot = "---";
		}
		
		
		//-----Load Inventory if player clicks on Weapon Slot-----//
		if(Stuff.inventory_button_clicked == true){
			
			switch (Stuff.inventory_slot){
			
			// Both weapon slots open the same gun grid; only the index of weapons_equipped that is
			// blanked differs.
			case "Select Weapon 1":
			
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(true);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
			
				// The slot's stored value is replaced with the empty marker 000 before the grid
				// opens. CheckForLoadout draws 000 as the dimmed empty picture and the
				// duplicate-weapon check ignores it, so closing without a choice leaves the slot
				// empty.
				Stuff.weapons_equipped[0] = "000";
				// UpdateInventory refreshes ownership colours, labels and counts on every grid,
				// not just the one being opened.
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Weapon 2":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(true);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				// Weapon 2 is blanked at index 1. The Loadout call later writes the chosen item to
				// that same index.
				Stuff.weapons_equipped[1] = "000";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;

			case "Select Armor":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(true);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				// Armor, helmet, shoe and tech slots are blanked the same way. Their blanking
				// strings match none of the cases in CheckForLoadout, so a later redraw shows the
				// default empty picture for that slot.
				Stuff.armor_equipped = "097403";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Helmet":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(true);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.helmet_equipped = "01230816";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Shoes":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(true);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.shoes_equipped = "0c1230816";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
			// The five tech slots share the power-up grid and store their item at
			// tech_slot_equipped 0 to 4.
			case "Tech 1":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(true);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				// Tech 1 is blanked at index 0, matching the index Loadout writes for Tech 1.
				Stuff.tech_slot_equipped[0] = "021c305";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Tech 2":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(true);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.tech_slot_equipped[1] = "07038a320";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Tech 3":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(true);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.tech_slot_equipped[2] = "003g427089";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Tech 4":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(true);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.tech_slot_equipped[3] = "08e09046";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Tech 5":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(true);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(false);
				
				Stuff.tech_slot_equipped[4] = "019c270424";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			// NonStop stores nothing in a slot, so nothing is blanked before its grid opens.
			case "Select NonStop":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(true);
				equ_inventory.SetActiveRecursively(false);
				
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Equip 1":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(true);
				
				// Equip slots 1 to 4 are stored at tech_slot_equipped indices 14 to 17. Each
				// blanking string ends in the slot's own number, the same string the duplicate
				// check writes, so two emptied equip slots never compare equal.
				Stuff.tech_slot_equipped[14] = "619270421";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Equip 2":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(true);
				
				Stuff.tech_slot_equipped[15] = "619270422";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Equip 3":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(true);
				
				Stuff.tech_slot_equipped[16] = "619270423";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
				
			case "Select Equip 4":
				inventory_window.SetActiveRecursively(true);
				gun_inventory.SetActiveRecursively(false);
				armor_inventory.SetActiveRecursively(false);
				helmet_inventory.SetActiveRecursively(false);
				tech_inventory.SetActiveRecursively(false);
				shoes_inventory.SetActiveRecursively(false);
				nonstop_inventory.SetActiveRecursively(false);
				equ_inventory.SetActiveRecursively(true);
				
				Stuff.tech_slot_equipped[17] = "619270424";
				UpdateInventory();
				Stuff.inventory_button_clicked = false;
				break;
			// Clicks on these lock overlays open the unlock window instead of a grid. Other LOCK
			// names, such as Select Equip 2 LOCK and Tech 2 LOCK, have no case here.
			case "Select Weapon 2 LOCK": case "Select Equip 3 LOCK": case "Select Equip 4 LOCK": case "Tech 3 LOCK": case "Tech 4 LOCK": case "Tech 5 LOCK":
				UnlockSlot(Stuff.inventory_slot);
				Stuff.inventory_button_clicked = false;
				break;
			}
		}
		//-------------------------------------------------------//
		//-----Close Inventory after player has selected-----//
		if(Stuff.inventory_item_selected == true && Stuff.inventory_item != null) {
			
			
			// This runs when another script sets inventory_item_selected together with an item
			// name such as gun5, arm3, pow2, pow_nonstop or equ4. Each branch below takes
			// Substring(0,3), so every item name must be at least three characters long.
			Vector3 newRot;

			//-----Guns-----//
			if(Stuff.inventory_item.Substring(0,3) == "gun"){
				// The digits after gun are the gun ID; for example, gun14 gives 14. That ID
				// indexes itemDB.hgc, itemDB.sprite and the Stuff item arrays directly.
				gun_ID = int.Parse(Stuff.inventory_item.Substring(3));
			
				// selected_item is set before the ownership test, so it holds this gun's hgc entry
				// whether the gun is equipped or offered for sale.
				Stuff.selected_item = itemDB.hgc[gun_ID];
				
			
				// A gun counts as owned when its items_list entry is one of the six listed markers
				// and the number after the first three characters of its items_check entry equals
				// gun_ID times 87; for gun 5 that number must be 435. Otherwise BuyItem takes
				// over.
				if ((Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "s0" || Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "s1" ||
				    Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "s2" || Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "s3" ||
				    Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "s4" || Stuff.items_list[int.Parse(Stuff.inventory_item.Substring(3))] == "5mi") &&
				    int.Parse(Stuff.items_check[gun_ID].Substring(3)) == gun_ID*87){
						
						// The slot image is found through a path built from the clicked slot's
						// name. Stuff.inventory_slot must therefore be an exact object name under
						// Panel_loadout, such as Select Weapon 1.
						if (gun_ID < melee_ID){
							//these rotation angles are strictly visual offsets
							newRot = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localEulerAngles;
							newRot.z = 0;
							GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localEulerAngles = newRot;
						}
						else {
							//this rotation angle is strictly visual offset
							//fixes the melee weapon slot scale on the loadout
							newRot = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localEulerAngles;
							// Melee pictures are tall and narrow, as their sizes below show, and
							// are turned to 77 degrees to fit the weapon slot.
							newRot.z = 77;
							GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localEulerAngles = newRot;
						}
						
						// Per-gun picture sizes. The same values appear in CheckForLoadout, so a
						// size change must be made in both switches, or the picture will change
						// size on the next redraw.
						switch (gun_ID){
						case 1:
							picture_scale = new Vector2(197,130);
							break;
						case 2:
							picture_scale = new Vector2(286,140);
							break;
						case 3:
							picture_scale = new Vector2(340,94);
							break;
						case 4:
							picture_scale = new Vector2(307,136);
							break;
						case 5:
							picture_scale = new Vector2(323,140);
							break;
						case 6:
							picture_scale = new Vector2(380,140);
							break;
						case 7:
							picture_scale = new Vector2(400,134);
							break;
						case 8:
							picture_scale = new Vector2(500,110);
							break;
						case 9:
							picture_scale = new Vector2(470,90);
							break;
						case 10:
							picture_scale = new Vector2(450,133);
							break;
						case 11:
							picture_scale = new Vector2(400,172);
							break;
						case 12:
							picture_scale = new Vector2(430,153);
							break;
						case 13:
							picture_scale = new Vector2(500,111);
							break;
						case 14:
							picture_scale = new Vector2(480,123);
							break;
						case 15:
							picture_scale = new Vector2(470,191);
							break;
						case 16:
							picture_scale = new Vector2(480,141);
							break;
						case 17:
							picture_scale = new Vector2(500,144);
							break;
						case 18:
							picture_scale = new Vector2(500,195);
							break;
						case 19:
							picture_scale = new Vector2(525,152);
							break;
						case 20:
							picture_scale = new Vector2(500,246);
							break;
						case 21:
							picture_scale = new Vector2(520,196);
							break;
						case 22:
							picture_scale = new Vector2(480,235);
							break;
						case 27:
							picture_scale = new Vector2(59,320);
							break;
						case 28:
							picture_scale = new Vector2(60,255);
							break;
						case 29:
							picture_scale = new Vector2(38,350);
							break;
						case 30:
							picture_scale = new Vector2(125,333);
							break;
						case 31:
							picture_scale = new Vector2(50,440);
							break;
						case 32:
							picture_scale = new Vector2(53,520);
							break;
						case 33:
							picture_scale = new Vector2(98,530);
							break;
						}
						// The size is multiplied by 0.7 before use; for example, gun 8 at 500 by
						// 110 is drawn at 350 by 77. Full white colour removes the dimmed
						// empty-slot tint, and Loadout then writes the hgc entry into the weapon
						// slot.
						if (Stuff.inventory_slot != null && itemDB.sprite[gun_ID] != null && picture_scale != null){
							GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().spriteName = itemDB.sprite[gun_ID];
							//this correction is necessary due to the rotation angle offset
							GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localScale = picture_scale*0.7f;
							GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().color = new Color32(255,255,255,255);
							Loadout(Stuff.selected_item);
						}

				}else {
					// An unowned gun is passed to BuyItem with its ID. IDs below 75 get the cash
					// buy window once the player level reaches lvl_unlock, and the unlock window
					// before that.
					Stuff.store_category = "guns";
					BuyItem(gun_ID);
				}
				
				Debug.Log ("Gun equipped finished");
			}
			//--------------//
			
			//-----Armor, Helmet, Shoes,-----//
			if(Stuff.inventory_item.Substring(0,3) == "arm" || Stuff.inventory_item.Substring(0,3) == "hel" || Stuff.inventory_item.Substring(0,3) == "sho"){
				// The three-letter prefix picks the category and the digits give the grid number.
				// The database index adds 35 for armor, 48 for helmets and 61 for shoes, so hel3
				// becomes 51.
				armor_category = Stuff.inventory_item.Substring(0,3);
				object_ID = int.Parse(Stuff.inventory_item.Substring(3));
				
				switch (armor_category){
				
				case "arm":
					armor_ID = object_ID + 35;
					Stuff.store_category = "armor";
					break;
				case "hel":
					armor_ID = object_ID + 48;
					Stuff.store_category = "helmets";
					break;
				case "sho":
					armor_ID = object_ID + 61;
					Stuff.store_category = "shoes";
					break;
				}
				
				// selected_item is taken from hgc at the shifted index, so hel3 reads hgc[51] both
				// for equipping and for the buy path.
				Stuff.selected_item = itemDB.hgc[armor_ID];
				
				// Each category has its own pair of marker strings, checked in items_list and
				// items_check at the database index. An item that fails its pair goes to BuyItem,
				// with the store category already set by the switch above.
				if (armor_category == "arm" && Stuff.items_list [armor_ID] == "qv3" && Stuff.items_check [armor_ID] == "4a7" ||
				    armor_category == "hel" && Stuff.items_list [armor_ID] == "b8l" && Stuff.items_check [armor_ID] == "9i8" ||
				    armor_category == "sho" && Stuff.items_list [armor_ID] == "xqh" && Stuff.items_check [armor_ID] == "q8m"){
					
					// Sizes and offsets for each item name, repeated in CheckForLoadout under the
					// stored strings. Unlike guns, these pictures are not scaled by 0.7.
					switch (Stuff.inventory_item){
					case "arm1":
						picture_scale = new Vector2 (128,200);
						picture_trans = new Vector2 (2,53);
						break;
					case "arm2":
						picture_scale = new Vector2 (128,200);
						picture_trans = new Vector2 (2,53);
						break;
					case "arm3":
						picture_scale = new Vector2 (141,196);
						picture_trans = new Vector2 (-1,60);
						break;
					case "arm4":
						picture_scale = new Vector2 (141,196);
						picture_trans = new Vector2 (-1,60);
						break;
					case "arm5":
						picture_scale = new Vector2 (197,197);
						picture_trans = new Vector2 (-12,66);
						break;
					case "arm6":
						picture_scale = new Vector2 (211,191);
						picture_trans = new Vector2 (-7,73);
						break;
					case "arm7":
						picture_scale = new Vector2 (212,220);
						picture_trans = new Vector2 (-8,64);
						break;
					case "arm8":
						picture_scale = new Vector2 (204,238);
						picture_trans = new Vector2 (-3,62);
						break;
					case "arm9":
						picture_scale = new Vector2 (204,238);
						picture_trans = new Vector2 (-3,62);
						break;
					case "arm10":
						picture_scale = new Vector2 (212,220);
						picture_trans = new Vector2 (-8,64);
						break;
					case "arm11":
						picture_scale = new Vector2 (204,238);
						picture_trans = new Vector2 (-3,62);
						break;
		
					case "hel1":
						picture_scale = new Vector2 (102,51);
						picture_trans = new Vector2 (0,21);
						break;
					case "hel2":
						picture_scale = new Vector2 (76,47);
						picture_trans = new Vector2 (-3,27);
						break;
					case "hel3":
						picture_scale = new Vector2 (94,55);
						picture_trans = new Vector2 (-3,24);
						break;
					case "hel4":
						picture_scale = new Vector2 (65,95);
						picture_trans = new Vector2 (1,-5);
						break;
					case "hel5":
						picture_scale = new Vector2 (65,95);
						picture_trans = new Vector2 (1,-5);
						break;
					case "hel6":
						picture_scale = new Vector2 (65,95);
						picture_trans = new Vector2 (1,-5);
						break;
					case "hel7":
						picture_scale = new Vector2 (93,76);
						picture_trans = new Vector2 (0,11);
						break;
					case "hel8":
						picture_scale = new Vector2 (82,114);
						picture_trans = new Vector2 (0,-12);
						break;
					case "hel9":
						picture_scale = new Vector2 (80,104);
						picture_trans = new Vector2 (0,-5);
						break;
					case "hel10":
						picture_scale = new Vector2 (80,104);
						picture_trans = new Vector2 (0,-5);
						break;
					case "hel11":
						picture_scale = new Vector2 (80,104);
						picture_trans = new Vector2 (0,-5);
						break;
						
					case "sho1":
						picture_scale = new Vector2 (154,76);
						picture_trans = new Vector2 (18,-60);
						break;
					case "sho2":
						picture_scale = new Vector2 (152,88);
						picture_trans = new Vector2 (15,-56);
						break;
					case "sho3":
						picture_scale = new Vector2 (162,79);
						picture_trans = new Vector2 (15,-57);
						break;
					case "sho4":
						picture_scale = new Vector2 (157,120);
						picture_trans = new Vector2 (18,-44);
						break;
					case "sho5":
						picture_scale = new Vector2 (163,80);
						picture_trans = new Vector2 (18,-64);
						break;
					case "sho6":
						picture_scale = new Vector2 (153,138);
						picture_trans = new Vector2 (12,-29);
						break;
					case "sho7":
						picture_scale = new Vector2 (166,140);
						picture_trans = new Vector2 (19,-32);
						break;
					case "sho8":
						picture_scale = new Vector2 (181,181);
						picture_trans = new Vector2 (19,-12);
						break;
					case "sho9":
						picture_scale = new Vector2 (181,181);
						picture_trans = new Vector2 (19,-12);
						break;
					case "sho10":
						picture_scale = new Vector2 (183,196);
						picture_trans = new Vector2 (18,-10);
						break;
					case "sho11":
						picture_scale = new Vector2 (181,181);
						picture_trans = new Vector2 (19,-12);
						break;
					}
					
					if (Stuff.inventory_slot != null && picture_scale != null){
						// The sprite name is the item name itself, so the atlas must contain
						// sprites named arm1, hel1, sho1 and so on.
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().spriteName = Stuff.inventory_item;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localScale = picture_scale;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localPosition = picture_trans;
						Loadout(Stuff.selected_item);
					}
				}else {
				    BuyItem(armor_ID);
				}
				
				Debug.Log ("Armor, helmets, shoes equipped finished");
			}
			//--------//
			
			
			//-----Powerups-----//---NonStop---//
			if (Stuff.inventory_item == "pow_nonstop"){
				Stuff.store_category = "powerup";
				if (Stuff.equip[41] == 48 && Stuff.items_list [74] == "51e53257" && Stuff.items_check [74] == "521f9351"){
					//Nothing, non-stop has been bought before
				}else {
					
					Stuff.selected_item = itemDB.hgc[91];
					
					BuyItem(91);
				    // star_position is reassigned to the NonStop slot after BuyItem, replacing the
				    // position BuyItem took from the clicked slot.
				    star_position = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select NonStop").transform;
				}
			}
			
			// Power-up names carry the grid number after pow. The hgc entry is 84 higher; for
			// example, pow2 reads hgc[86].
			if(Stuff.inventory_item.Substring(0,3) == "pow" && Stuff.inventory_item != "pow_nonstop"){
				Stuff.store_category = "powerup";
				pow_ID = int.Parse(Stuff.inventory_item.Substring(3));
				//*index is changed due additional first two items in equipment_array ("0", "0")
				Stuff.selected_item = itemDB.hgc[pow_ID + 84];
				
				// A power-up is usable when its count at equip[pow_ID+14] is positive and
				// equip[pow_ID+34] equals (pow_ID+34) times that count. With pow_ID 2 and a count
				// of 3, equip[16] is 3 and equip[36] must be 108. A failed check only closes the
				// grid; BuyItem is not called here.
				if (Stuff.equip[pow_ID + 14] > 0 && Stuff.equip[pow_ID + 34] == (pow_ID + 34) * Stuff.equip[pow_ID + 14]){
					
					// Sprite names and sizes here match the tech cases in CheckForLoadout, which
					// draws the same pictures from the stored strings.
					switch (pow_ID){
					case 1:
						powerup_sprite = "health";
						picture_scale = new Vector2 (83,71);
						break;
					case 2:
						powerup_sprite = "explosion";
						picture_scale = new Vector2 (100,71);
						break;
					case 3:
						powerup_sprite = "speed";
						picture_scale = new Vector2 (85,71);
						break;
					case 4:
						powerup_sprite = "firerate";
						picture_scale = new Vector2 (91,60);
						break;
					case 5:
						powerup_sprite = "money_icon_B";
						picture_scale = new Vector2 (104,71);
						break;
					case 6:
						powerup_sprite = "xp";
						picture_scale = new Vector2 (95,60);
						break;
					}
					
					// Equipping uses up one item: the count drops and its paired value is
					// recomputed from the new count. In the example above, equip[16] becomes 2 and
					// equip[36] becomes 72, so the check above still holds for the next use. At a
					// count of 0 the check fails until more are bought.
					Stuff.equip[pow_ID + 14] = Stuff.equip[pow_ID + 14]-1;
					Stuff.equip[pow_ID + 34] = (pow_ID + 34) * Stuff.equip[pow_ID + 14];
					
					// Besides the picture, the slot's Powerup child is restored to full scale,
					// because CheckForLoadout shrinks it to zero for empty tech slots.
					if (Stuff.inventory_slot != null && picture_scale != null){
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().spriteName = powerup_sprite;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().color = new Color32(255,255,255,255);
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localScale = picture_scale;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localPosition = new Vector2 (-18,0);
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
						Loadout(Stuff.selected_item);
					}
				}
				
				Debug.Log ("Power-Ups equipped finished");
			}
			//------------------//
			
			//-----Equipment-----//
			if(Stuff.inventory_item.Substring(0,3) == "equ") {
				// Equipment names carry the grid number after equ. The hgc entry is 74 higher, so
				// equ1 reads hgc[75].
				Stuff.store_category = "equipment";
				equ_ID = int.Parse(Stuff.inventory_item.Substring(3));
				Stuff.selected_item = itemDB.hgc[equ_ID + 74];
				
				// Same paired check with offsets 2 and 22: for equ1, equip[3] must be above zero
				// and equip[23] must equal 23 times it. The count is not reduced here; it is only
				// shown on the slot label.
				if (Stuff.equip[equ_ID + 2] > 0 && Stuff.equip[equ_ID + 22] == (equ_ID + 22) * Stuff.equip[equ_ID + 2]){
					
					// Equipment sizes and offsets, repeated in CheckForLoadout under the stored
					// strings.
					switch (Stuff.inventory_item){
					case "equ1":
						picture_scale = new Vector2 (137,80);
						picture_trans = new Vector2 (-5,0);
						break;
					case "equ2":
						picture_scale = new Vector2 (38,92);
						picture_trans = new Vector2 (-10,0);
						break;
					case "equ3":
						picture_scale = new Vector2 (60,95);
						picture_trans = new Vector2 (-10,0);
						break;
					case "equ4":
						picture_scale = new Vector2 (159,70);
						picture_trans = new Vector2 (0,0);
						break;
					case "equ5":
						picture_scale = new Vector2 (120,69);
						picture_trans = new Vector2 (0,8);
						break;
					case "equ6":
						picture_scale = new Vector2 (156,57);
						picture_trans = new Vector2 (0,10);
						break;
					case "equ7":
						picture_scale = new Vector2 (66,97);
						picture_trans = new Vector2 (-15,0);
						break;
					case "equ8":
						picture_scale = new Vector2 (66,97);
						picture_trans = new Vector2 (-15,0);
						break;
					}
					
					if (Stuff.inventory_slot != null && picture_scale != null){
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().spriteName = Stuff.inventory_item;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localScale = picture_scale;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").transform.localPosition = picture_trans;
						// The label shows the current count. CheckForLoadout writes it again from
						// equip[number+2] on each redraw.
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Label").GetComponent<UILabel>().text = "x "+Stuff.equip[equ_ID + 2];
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Label").GetComponent<UILabel>().color = new Color32(255,255,255,255);
						Loadout(Stuff.selected_item);
					}
				}
				Debug.Log ("Equipment(equ) equipped finished");
			}
			
			// These closing steps run for every selection, owned or not. The slot highlight is
			// shrunk to zero scale and all grids are hidden.
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Background_highlight").transform.localScale = new Vector2 (0,0);
			inventory_window.SetActiveRecursively(false);
			gun_inventory.SetActiveRecursively(false);
			armor_inventory.SetActiveRecursively(false);
			helmet_inventory.SetActiveRecursively(false);
			tech_inventory.SetActiveRecursively(false);
			shoes_inventory.SetActiveRecursively(false);
			nonstop_inventory.SetActiveRecursively(false);
			equ_inventory.SetActiveRecursively(false);
			// Clearing the flag here stops the same selection from being handled again next frame.
			Stuff.inventory_item_selected = false;
			
			//Check and set false for equipped slots. For example if primary weapon equals the equipped secondary weapon.
			if (Stuff.weapons_equipped[0] == Stuff.weapons_equipped[1] && Stuff.weapons_equipped[0] != "000"){
				if (Stuff.inventory_slot == "Select Weapon 1"){
					
					Stuff.weapons_equipped[1] = "000";
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").GetComponent<UISprite>().spriteName = itemDB.sprite[1];
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").GetComponent<UISprite>().color = new Color32(0,0,0,50);
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localScale = new Vector2 (110,73);
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localPosition = new Vector3 (0,0,-10);
					Vector3 newRotz = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localEulerAngles;
					newRotz.z = 0;
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localEulerAngles = newRotz;
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Background_highlight").transform.localScale = new Vector2 (0,0);
				}
				// Mirror of the block above: filling weapon 2 with the gun already in weapon 1
				// empties weapon 1.
				if (Stuff.inventory_slot == "Select Weapon 2"){
					Stuff.weapons_equipped[0] = "000";
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").GetComponent<UISprite>().spriteName = itemDB.sprite[1];
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").GetComponent<UISprite>().color = new Color32(0,0,0,50);
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localScale = new Vector2 (110,73);
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localPosition = new Vector3 (0,0,-10);
					Vector3 newRotz = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localEulerAngles;
					newRotz.z = 0;
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localEulerAngles = newRotz;
					GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Background_highlight").transform.localScale = new Vector2 (0,0);
				}
			}
			
			//4 selected equipment
			for (int i=1; i<5; i++){
				switch (Stuff.inventory_slot){
				case "Select Equip 1":
					skip_check = 1;
					break;
				case "Select Equip 2":
					skip_check = 2;
					break;
				case "Select Equip 3":
					skip_check = 3;
					break;
				case "Select Equip 4":
					skip_check = 4;
					break;
				}
				// The filled slot is skipped, so it is never compared with itself. For Select
				// Equip 2, index 15 is compared with 14, 16 and 17.
				if (i != skip_check){
					Debug.Log ("equ_check "+i+" started");
					if (Stuff.tech_slot_equipped[skip_check+13] == Stuff.tech_slot_equipped[i+13]){
						
						// Resetting to the slot's own numbered string keeps this slot distinct
						// from the other empty ones on later checks.
						Stuff.tech_slot_equipped[i+13] = "61927042"+i;
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+i+"/Label").GetComponent<UILabel>().text = "x 0";
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+i+"/Label").GetComponent<UILabel>().color = new Color32(0,0,0,200);
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+i+"/Image").GetComponent<UISprite>().spriteName = "blank";
						GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+i+"/Image").transform.localScale = new Vector2 (0,0);
						Debug.Log ("equ_check "+i+" finished");
					}
				}
			}
		}
		//------------------------------//

		if (Stuff.equip_purchase == true) {
			Stuff.equip_purchase = false;
			
			// star_position is only set by BuyItem, UnlockSlot or the non-stop branch. Until one
			// of them runs, no effect is spawned and only the refresh below happens.
			if (star_position) star_effect_spawn = (GameObject)Instantiate (star_effect, star_position.position, star_position.rotation);
			Debug.Log ("Star Effect instantiated");
			UpdateInventory();
			CheckForLoadout();
		}
	}
	
	/// <summary>
	/// Writes item into the Stuff field for the current inventory_slot, using the same
	/// slot-to-index mapping as the blanking step in Update; equip slots 1 to 4 go to indices 14 to
	/// 17. An unknown slot name changes nothing. Nothing is drawn here; Update sets the picture
	/// before calling it.
	/// </summary>
	public virtual void Loadout(string item) {
		//Load Weapon Box 1
		switch (Stuff.inventory_slot){
		
		case "Select Weapon 1":
			Stuff.weapons_equipped[0] = item;
			break;
		case "Select Weapon 2":
			Stuff.weapons_equipped[1] = item;
			break;
		case "Select Armor":
			Stuff.armor_equipped = item;
			break;
		case "Select Helmet":
			Stuff.helmet_equipped = item;
			break;
		case "Select Shoes":
			Stuff.shoes_equipped = item;
			break;
		case "Tech 1":
			Stuff.tech_slot_equipped[0] = item;
			break;
		case "Tech 2":
			Stuff.tech_slot_equipped[1] = item;
			break;
		case "Tech 3":
			Stuff.tech_slot_equipped[2] = item;
			break;
		case "Tech 4":
			Stuff.tech_slot_equipped[3] = item;
			break;
		case "Tech 5":
			Stuff.tech_slot_equipped[4] = item;
			break;
		
		case "Select Equip 1":
			Stuff.tech_slot_equipped[14] = item;
			break;
		case "Select Equip 2":
			Stuff.tech_slot_equipped[15] = item;
			break;
		case "Select Equip 3":
			Stuff.tech_slot_equipped[16] = item;
			break;
		case "Select Equip 4":
			Stuff.tech_slot_equipped[17] = item;
			break;
		}
		
	}
	
	
	/// <summary>
	/// Restyles every grid button for its current state. Each weapon, armor, helmet and shoe button
	/// takes one of three looks: owned (bright background, equip label, button moved to x -90,
	/// padlock hidden), reachable by level (buy label, padlock hidden), or locked (unlock label,
	/// padlock left as it is).
	/// </summary>
	public virtual void UpdateInventory(){
		Debug.Log ("UpdateInventory() started");
		//Update Guns Ownership
		for (int i=2; i<23; i++){
			gunbutton_label[i].font = selected_font;
			// Ownership here is read from items_list at the gun's own index, using the same six
			// markers as the selection handling in Update.
			if (Stuff.items_list[i] == "s0" || Stuff.items_list[i] == "s1" || Stuff.items_list[i] == "s2" ||
			    Stuff.items_list[i] == "s3" || Stuff.items_list[i] == "s4" || Stuff.items_list[i] == "5mi"){
				gunbackground_sprite[i].color = new Color32(64,160,255,255);
				gunbackground_sprite[i].spriteName = "Square_2_bright";
				gunbuttonsprite[i].color = new Color32(0,0,0,255);
				gunbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
				//Equip Button in center
				Vector3 newTrans = gunbutton_trans[i].localPosition;
				// Only the x position changes; y and z of the button are kept from the scene.
				newTrans.x = -90;
				gunbutton_trans[i].localPosition = newTrans;
				gun_padlock[i].SetActiveRecursively(false);
			}else if (Stuff.player_level >= itemDB.lvl_unlock[i]){
     			gunbutton_label[i].text = Language.Get("STORE_BUY");
				gun_padlock[i].SetActiveRecursively(false);
				//Both buttons visible
			}else gunbutton_label[i].text = Language.Get("STORE_UNLOCK");
			//Padlock graphics and Unlock buttons visible
		}
		
		
		//Update Melee Ownership
		for (int i=27; i<34; i++){
			gunbutton_label[i].font = selected_font;
			if (Stuff.items_list[i] == "s0" || Stuff.items_list[i] == "s1" || Stuff.items_list[i] == "s2" ||
			    Stuff.items_list[i] == "s3" || Stuff.items_list[i] == "s4" || Stuff.items_list[i] == "5mi"){
				gunbackground_sprite[i].color = new Color32(64,160,255,255);
				gunbackground_sprite[i].spriteName = "Square_2_bright";
				gunbuttonsprite[i].color = new Color32(0,0,0,255);
				gunbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
				//Equip Button in center
				Vector3 newTrans = gunbutton_trans[i].localPosition;
				newTrans.x = -90;
				gunbutton_trans[i].localPosition = newTrans;
				gun_padlock[i].SetActiveRecursively(false);
			}else if (Stuff.player_level >= itemDB.lvl_unlock[i]){
				gunbutton_label[i].text = Language.Get("STORE_BUY");
				gun_padlock[i].SetActiveRecursively(false);
				//Both buttons visible
			}else gunbutton_label[i].text = Language.Get("STORE_UNLOCK");
			//Padlock graphics and Unlock buttons visible
		}
		
		
		//Update Armor Ownership
		for (int i=1; i<12; i++){
			armorbutton_label[i].font = selected_font;
			// Armor entry i sits at item index i+35 and must match both marker strings to count as
			// owned, the same test Update applies on selection.
			if (Stuff.items_list[i+35] == "qv3" && Stuff.items_check[i+35] == "4a7"){
				armorbackground_sprite[i].color = new Color32(64,160,255,255);
				armorbackground_sprite[i].spriteName = "Square_2_bright";
				armorbuttonsprite[i].color = new Color32(0,0,0,255);
				armorbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
				//Equip Button in center
				Vector3 newTrans = armorbutton_trans[i].localPosition;
				newTrans.x = -90;
				armorbutton_trans[i].localPosition = newTrans;
				armor_padlock[i].SetActiveRecursively(false);
			}else if (Stuff.player_level >= itemDB.lvl_unlock[i+35]){
				armorbutton_label[i].text = Language.Get("STORE_BUY");
				armor_padlock[i].SetActiveRecursively(false);
				//Both buttons visible
			}else armorbutton_label[i].text = Language.Get("STORE_UNLOCK");
			//Padlock graphics and Unlock buttons visible
		}
				
		
		//Update Helmet Ownership
		for (int i=1; i<12; i++){
			helmetbutton_label[i].font = selected_font;
			// Helmet entry i sits at item index i+48 and uses its own marker pair.
			if (Stuff.items_list[i+48] == "b8l" && Stuff.items_check[i+48] == "9i8"){
				helmetbackground_sprite[i].color = new Color32(64,160,255,255);
				helmetbackground_sprite[i].spriteName = "Square_2_bright";
				helmetbuttonsprite[i].color = new Color32(0,0,0,255);
				helmetbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
				//Equip Button in center
				Vector3 newTrans = helmetbutton_trans[i].localPosition;
				newTrans.x = -90;
				helmetbutton_trans[i].localPosition = newTrans;
				helmet_padlock[i].SetActiveRecursively(false);
			}else if (Stuff.player_level >= itemDB.lvl_unlock[i+48]){
				helmetbutton_label[i].text = Language.Get("STORE_BUY");
				helmet_padlock[i].SetActiveRecursively(false);
				//Both buttons visible
			}else helmetbutton_label[i].text = Language.Get("STORE_UNLOCK");
			//Padlock graphics and Unlock buttons visible
		}
		
		
		//Update Shoes Ownership
		for (int i=1; i<12; i++){
			shoesbutton_label[i].font = selected_font;
			// Shoe entry i sits at item index i+61 and uses its own marker pair.
			if (Stuff.items_list[i+61] == "xqh" && Stuff.items_check[i+61] == "q8m"){
				shoesbackground_sprite[i].color = new Color32(64,160,255,255);
				shoesbackground_sprite[i].spriteName = "Square_2_bright";
				shoesbuttonsprite[i].color = new Color32(0,0,0,255);
				shoesbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
				//Equip Button in center
				Vector3 newTrans = shoesbutton_trans[i].localPosition;
				newTrans.x = -90;
				shoesbutton_trans[i].localPosition = newTrans;
				shoes_padlock[i].SetActiveRecursively(false);
			}else if (Stuff.player_level >= itemDB.lvl_unlock[i+61]){
				shoesbutton_label[i].text = Language.Get("STORE_BUY");
				shoes_padlock[i].SetActiveRecursively(false);
				//Both buttons visible
			}else shoesbutton_label[i].text = Language.Get("STORE_UNLOCK");
			//Padlock graphics and Unlock buttons visible
		}
		
		
		//Update Non-Stop Ownership
		if (Stuff.equip[41] == 48 && Stuff.items_list [74] == "51e53257" && Stuff.items_check [74] == "521f9351") non_stop_button.SetActiveRecursively(false);
		
		//Update Powerups Amount
		for (int i=1; i<7; i++){
			// Power-up counts use the same paired test as Update. A failed test shows x 0 and
			// hides the equip button even when the count is positive; for example, a count of 3
			// with equip[36] not equal to 108 shows x 0.
			if (Stuff.equip[i+14] > 0 && Stuff.equip[i+34] == (i + 34) * Stuff.equip[i+14]){
				powerbackground_sprite[i].color = new Color32(64,160,255,255);
				powerbackground_sprite[i].spriteName = "Square_2_bright";
				power_amount[i].text = "x "+Stuff.equip[i+14];
				power_equip[i].SetActiveRecursively(true);
			}else {
				powerbackground_sprite[i].color = new Color32(0,0,0,190);
				powerbackground_sprite[i].spriteName = "button_highlight_thin";
				power_amount[i].text = "x 0";
				power_equip[i].SetActiveRecursively(false);
			}
		}
		//Update Equipment Amount
		for (int i=1; i<9; i++){
			// Equipment counts use offsets 2 and 22. With i equal to 4 and a count of 2, equip[6]
			// is 2 and equip[26] must be 52 for the equip button to appear.
			if (Stuff.equip[i+2] > 0 && Stuff.equip[i+22] == (i + 22) * Stuff.equip[i+2]){
				equbackground_sprite[i].color = new Color32(64,160,255,255);
				equbackground_sprite[i].spriteName = "Square_2_bright";
				equ_amount[i].text = "x "+Stuff.equip[i+2];
				equ_equip[i].SetActiveRecursively(true);
			}else {
				equbackground_sprite[i].color = new Color32(0,0,0,190);
				equbackground_sprite[i].spriteName = "button_highlight_thin";
				equ_amount[i].text = "x 0";
				equ_equip[i].SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Redraws every loadout slot from the stored Stuff strings and sets the lock overlays. It runs
	/// after each enable and after each purchase, and first reapplies fonts and label texts so a
	/// language change shows up.
	/// </summary>
	public virtual void CheckForLoadout() {
		//Select the dynamic font based on the client's language
		LanguageCode currentlanguage = Language.CurrentLanguage();
		if (currentlanguage == LanguageCode.KO) // KR
		{
			selected_font = korean_font;
		}
		else if (currentlanguage == LanguageCode.JA) // JP
		{
			selected_font = japanese_font;
		}
		else if (currentlanguage == LanguageCode.RU) // RU
		{
			selected_font = russian_font;
		}
		else if (currentlanguage == LanguageCode.TH) // TH
		{
			selected_font = thai_font;
		}
		else if (currentlanguage == LanguageCode.ZH) // native chinese
		{
			selected_font = chinese_font;
		}
		else
		{
			selected_font = english_font;
		}
		
		//Set text of Non-Stop powerup
		//Set dynamic font for Non-Stop Buy button
		power_nonstop_1.font = selected_font;
		power_nonstop_2.font = selected_font;
		
		power_nonstop_1.text = Language.Get("STORE_BUY");
		power_nonstop_2.text = Language.Get("STORE_BUY");
		
		// Same font and text setup as Start, repeated here because the language may have changed
		// while the screen was disabled.
		for (int i=1; i<7; i++){
			power_buylabel[i].font = selected_font;
			power_equiplabel[i].font = selected_font;
			power_buylabel[i].text = Language.Get("STORE_BUY");
			power_equiplabel[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
		}
		
		for (int i=1; i<9; i++){
			equ_buylabel[i].font = selected_font;
			equ_equiplabel[i].font = selected_font;
			equ_buylabel[i].text = Language.Get("STORE_BUY");
			equ_equiplabel[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
		}
		
		//Locked Slots
		select_equip3_UNLOCK.SetActiveRecursively(true);
		select_equip4_UNLOCK.SetActiveRecursively(true);
		tech3_UNLOCK.SetActiveRecursively(true);
		tech4_UNLOCK.SetActiveRecursively(true);
		tech5_UNLOCK.SetActiveRecursively(true);
		select_weapon2_UNLOCK.SetActiveRecursively(true);
	
		// This local gun_ID is separate from the field. Every pass through the switch sets it,
		// with 0 for any unrecognized string, including the 000 empty marker.
		int gun_ID = 0;
		
		//Select correct picture and show it in loadout window for Guns
		for (int i=0; i<2; i++){
			
			// Each stored weapon string maps to one gun ID and picture size, equal to the sizes in
			// Update's gun switch. A string not listed here is drawn as an empty slot.
			switch (Stuff.weapons_equipped[i]){
			
			case "76845628":
				gun_ID = 1;
				picture_scale = new Vector2 (197,130);
				break;
			
			case "3454370":
				gun_ID = 2;
				picture_scale = new Vector2 (286,140);
				break;
			
			case "435891":
				gun_ID = 3;
				picture_scale = new Vector2 (340,94);
				break;
			
			case "15143":
				gun_ID = 4;
				picture_scale = new Vector2 (307,136);
				break;
			
			
			
			case "89442":
				gun_ID = 5;
				picture_scale = new Vector2 (323,140);
				break;
			
			
			case "89437563":
				gun_ID = 6;
				picture_scale = new Vector2 (380,140);
				break;
			
			
			case "13863734":
				gun_ID = 7;
				picture_scale = new Vector2 (400,134);
				break;
			
			
			case "9784338":
				gun_ID = 8;
				picture_scale = new Vector2 (500,110);
				break;
			
			
			case "784376236":
				gun_ID = 9;
				picture_scale = new Vector2 (470,90);
				break;
			
			
			case "2305986":
				gun_ID = 10;
				picture_scale = new Vector2 (450,133);
				break;
			
			
			case "973263":
				gun_ID = 11;
				picture_scale = new Vector2 (400,172);
				break;
			
			
			case "883156":
				gun_ID = 12;
				picture_scale = new Vector2 (430,153);
				break;
			
			
			case "684367754":
				gun_ID = 13;
				picture_scale = new Vector2 (500,111);
				break;
			
			
			case "54672":
				gun_ID = 14;
				picture_scale = new Vector2 (480,123);
				break;
			
			
			case "53135436":
				gun_ID = 15;
				picture_scale = new Vector2 (470,191);
				break;
			
			
			case "789964":
				gun_ID = 16;
				picture_scale = new Vector2 (480,141);
				break;
			
			
			case "4768906":
				gun_ID = 17;
				picture_scale = new Vector2 (500,144);
				break;
			
			
			case "314297655":
				gun_ID = 18;
				picture_scale = new Vector2 (500,195);
				break;
			
			
			case "272308974":
				gun_ID = 19;
				picture_scale = new Vector2 (525,152);
				break;
			
			
			case "14865743":
				gun_ID = 20;
				picture_scale = new Vector2 (500,246);
				break;
			
			
			case "42348690":
				gun_ID = 21;
				picture_scale = new Vector2 (520,196);
				break;
			
			
			case "62736354":
				gun_ID = 22;
				picture_scale = new Vector2 (480,235);
				break;
			
			
			case "8923710":
				gun_ID = 27;
				picture_scale = new Vector2 (59,320);
				break;
			
			
			case "43569724":
				gun_ID = 28;
				picture_scale = new Vector2 (60,255);
				break;
			
			
			case "5408763":
				gun_ID = 29;
				picture_scale = new Vector2 (38,350);
				break;
			
			
			case "984516":
				gun_ID = 30;
				picture_scale = new Vector2 (125,333);
				break;
			
			
			case "2539475":
				gun_ID = 31;
				picture_scale = new Vector2 (50,440);
				break;
			
			
			case "1876456":
				gun_ID = 32;
				picture_scale = new Vector2 (53,520);
				break;
			
			
			case "78943163":
				gun_ID = 33;
				picture_scale = new Vector2 (98,530);
				break;
			
			default:
				gun_ID = 0;
				break;
			}
			
			
			//Rotate weapon slots due to different weapon ratio and length
			if (gun_ID < melee_ID){
				//this fixes the scaling error in the rotation offset
				Vector3 newRot = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localEulerAngles;
				// An empty slot, gun_ID 0, also falls in this branch, so its picture is drawn
				// unrotated.
				newRot.z = 0;
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localEulerAngles = newRot;
			}
			else {
				//fixes the melee weapon slot scale on the loadout
				Vector3 newRot = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localEulerAngles;
				// The 77-degree turn matches the angle Update applies when a melee weapon is
				// equipped.
				newRot.z = 77;
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localEulerAngles = newRot;
			}
			
			
			
			// Known guns get the 0.7 scale and full colour, as in Update. Empty slots show the
			// first sprite darkened to alpha 50 at 110 by 73, the same look the duplicate-weapon
			// check produces.
			if (gun_ID != 0) {
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = itemDB.sprite[gun_ID];
			//this correction is necessary due to the rotation angle offset
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").GetComponent<UISprite>().color = new Color32(255,255,255,255);
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localScale = picture_scale * 0.7f;
			} else {
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = itemDB.sprite[1];
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").GetComponent<UISprite>().color = new Color32(0,0,0,50);
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon "+(i+1)+"/Image").transform.localScale = new Vector2 (110,73);
			}
		}
		
		
		//Select correct picture and show it in loadout window for Armor
		int equipped_arm =0;
		
		// The armor picture uses sprite arm plus the matched number. The default case gives arm0
		// at zero scale, so nothing is visible, and leaves picture_trans at whatever the previous
		// branch set.
		switch (Stuff.armor_equipped){
		
		case "7645875":
			picture_scale = new Vector2 (128,200);
			picture_trans = new Vector2 (2,53);
			equipped_arm = 1;
			break;
		
		case "265768":
			picture_scale = new Vector2 (128,200);
			picture_trans = new Vector2 (2,53);
			equipped_arm = 2;
			break;
		
		case "6846437":
			picture_scale = new Vector2 (141,196);
			picture_trans = new Vector2 (-1,60);
			equipped_arm = 3;
			break;
		
		case "89458":
			picture_scale = new Vector2 (141,196);
			picture_trans = new Vector2 (-1,60);
			equipped_arm = 4;
			break;
		
		case "24362754":
			picture_scale = new Vector2 (197,197);
			picture_trans = new Vector2 (-12,66);
			equipped_arm = 5;
			break;
		
		case "43218907":
			picture_scale = new Vector2 (211,191);
			picture_trans = new Vector2 (-7,73);
			equipped_arm = 6;
			break;
		
		case "1835781":
			picture_scale = new Vector2 (212,220);
			picture_trans = new Vector2 (-8,64);
			equipped_arm = 7;
			break;
		
		case "5464334":
			picture_scale = new Vector2 (204,238);
			picture_trans = new Vector2 (-3,62);
			equipped_arm = 8;
			break;
		
		case "16576854":
			picture_scale = new Vector2 (204,238);
			picture_trans = new Vector2 (-3,62);
			equipped_arm = 9;
			break;
		
		case "3645784":
			picture_scale = new Vector2 (212,220);
			picture_trans = new Vector2 (-8,64);
			equipped_arm = 10;
			break;
		
		case "51765343":
			picture_scale = new Vector2 (204,238);
			picture_trans = new Vector2 (-3,62);
			equipped_arm = 11;
			break;
		
		default:
			picture_scale = new Vector2 (0,0);
			break;
		}
		
		// The position is applied even in the default case; it has no visible effect at zero
		// scale.
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").GetComponent<UISprite>().spriteName = "arm"+equipped_arm;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localScale = picture_scale;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localPosition = picture_trans;
		
		
		//Select correct picture and show it in loadout window for Helmets
		int equipped_hel =0;
		
		// Helmets follow the armor pattern: sprite hel plus the matched number, and hel0 at zero
		// scale when nothing matches.
		switch (Stuff.helmet_equipped){
		
		case "8097443":
			picture_scale = new Vector2 (102,51);
			picture_trans = new Vector2 (0,21);
			equipped_hel = 1;
			break;
		
		case "135475":
			picture_scale = new Vector2 (76,47);
			picture_trans = new Vector2 (-3,27);
			equipped_hel = 2;
			break;
		
		case "3165423":
			picture_scale = new Vector2 (94,55);
			picture_trans = new Vector2 (-3,24);
			equipped_hel = 3;
			break;
		
		case "42657":
			picture_scale = new Vector2 (65,95);
			picture_trans = new Vector2 (1,-5);
			equipped_hel = 4;
			break;
		
		case "5437365":
			picture_scale = new Vector2 (65,95);
			picture_trans = new Vector2 (1,-5);
			equipped_hel = 5;
			break;
		
		case "452643":
			picture_scale = new Vector2 (65,95);
			picture_trans = new Vector2 (1,-5);
			equipped_hel = 6;
			break;
		
		case "5472241":
			picture_scale = new Vector2 (93,76);
			picture_trans = new Vector2 (0,11);
			equipped_hel = 7;
			break;
		
		case "367424":
			picture_scale = new Vector2 (82,114);
			picture_trans = new Vector2 (0,-12);
			equipped_hel = 8;
			break;
		
		case "528275":
			picture_scale = new Vector2 (80,104);
			picture_trans = new Vector2 (0,-5);
			equipped_hel = 9;
			break;
		
		case "13890257":
			picture_scale = new Vector2 (80,104);
			picture_trans = new Vector2 (0,-5);
			equipped_hel = 10;
			break;
		
		case "891574":
			picture_scale = new Vector2 (80,104);
			picture_trans = new Vector2 (0,-5);
			equipped_hel = 11;
			break;
		
		default:
			picture_scale = new Vector2 (0,0);
			break;
		}
		
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").GetComponent<UISprite>().spriteName = "hel"+equipped_hel;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localScale = picture_scale;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localPosition = picture_trans;
		
		
		//Select correct picture and show it in loadout window for Shoes
		int equipped_sho =0;
		
		// Shoes follow the same pattern, except that the default case also resets the offset to
		// zero.
		switch (Stuff.shoes_equipped){
		
		case "32758934":
			picture_scale = new Vector2 (154,76);
			picture_trans = new Vector2 (18,-60);
			equipped_sho = 1;
			break;
		
		case "29073421":
			picture_scale = new Vector2 (152,88);
			picture_trans = new Vector2 (15,-56);
			equipped_sho = 2;
			break;
		
		case "9834243":
			picture_scale = new Vector2 (162,79);
			picture_trans = new Vector2 (15,-57);
			equipped_sho = 3;
			break;
		
		case "28097417":
			picture_scale = new Vector2 (157,120);
			picture_trans = new Vector2 (18,-44);
			equipped_sho = 4;
			break;
		
		case "87534093":
			picture_scale = new Vector2 (163,80);
			picture_trans = new Vector2 (18,-64);
			equipped_sho = 5;
			break;
		
		case "83490231":
			picture_scale = new Vector2 (153,138);
			picture_trans = new Vector2 (12,-29);
			equipped_sho = 6;
			break;
		
		case "64538976":
			picture_scale = new Vector2 (166,140);
			picture_trans = new Vector2 (19,-32);
			equipped_sho = 7;
			break;
		
		case "78436482":
			picture_scale = new Vector2 (181,181);
			picture_trans = new Vector2 (19,-12);
			equipped_sho = 8;
			break;
		
		case "18923637":
			picture_scale = new Vector2 (181,181);
			picture_trans = new Vector2 (19,-12);
			equipped_sho = 9;
			break;	
		
		case "83497641":
			picture_scale = new Vector2 (183,196);
			picture_trans = new Vector2 (18,-10);
			equipped_sho = 10;
			break;
		
		case "53476246":
			picture_scale = new Vector2 (181,181);
			picture_trans = new Vector2 (19,-12);
			equipped_sho = 11;
			break;
		
		default:
			picture_scale = new Vector2 (0,0);
			picture_trans = new Vector2 (0,0);
			break;
		}
		
		// The sprite name is built from the number found above, so the atlas needs sprites sho1 to
		// sho11 to match.
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").GetComponent<UISprite>().spriteName = "sho"+equipped_sho;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localScale = picture_scale;
		GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localPosition = picture_trans;
		
		
		//Select correct picture and show it in loadout window for Powerups
		
		for (int i=0; i<5; i++){
			
			// Tech slots 1 to 5 read indices 0 to 4. A known string sets the sprite and scale and
			// restores the Powerup child. Known cases leave colour and position as they are, so
			// those keep the values Update set when equipping.
			switch (Stuff.tech_slot_equipped[i]){
			
			case "25437336":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "health";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (83,71);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			case "45387452":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "explosion";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (100,71);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			case "82439670":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "speed";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (85,71);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			case "38967332":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "firerate";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (91,60);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			case "32564714":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "money_icon_B";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (104,71);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			case "89461532":
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "xp";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (95,60);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector3 (1f,1f,1f);
				break;
			
			default:
				// Anything unrecognized, including the blanking strings from Update, shows a dark
				// lightning icon at a fixed place and shrinks the Powerup child to zero.
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localScale = new Vector2 (27,70);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").transform.localPosition = new Vector3 (0,10,-2);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "lightning";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Image").GetComponent<UISprite>().color = new Color32(0,0,0,100);
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech "+(i+1)+"/Powerup").transform.localScale = new Vector2 (0,0);
				break;
			}
			
		}
		
		
		//Select correct picture and show it in loadout window for Equipment
		
		for (int i=0; i<4; i++){
			// Equip slots read indices 14 to 17. The matched number becomes both the sprite suffix
			// and the count index, so equipment 3 shows the count in equip[5].
			switch (Stuff.tech_slot_equipped[i+14]){
			
			case "23086752":
				equ_sprite = 1;
				picture_scale = new Vector2 (137,80);
				picture_trans = new Vector2 (-5,0);
				break;
			
			case "89435731":
				equ_sprite = 2;
				picture_scale = new Vector2 (38,92);
				picture_trans = new Vector2 (-10,0);
				break;
			
			case "47289143":
				equ_sprite = 3;
				picture_scale = new Vector2 (60,95);
				picture_trans = new Vector2 (-10,0);
				break;
			
			case "65342732":
				equ_sprite = 4;
				picture_scale = new Vector2 (159,70);
				picture_trans = new Vector2 (0,0);
				break;
			
			case "19086533":
				equ_sprite = 5;
				picture_scale = new Vector2 (120,69);
				picture_trans = new Vector2 (0,8);
				break;
			
			case "52349786":
				equ_sprite = 6;
				picture_scale = new Vector2 (156,57);
				picture_trans = new Vector2 (0,10);
				break;
			
			case "98721563":
				equ_sprite = 7;
				picture_scale = new Vector2 (66,97);
				picture_trans = new Vector2 (-15,0);
				break;
			
			case "46237865":
				equ_sprite = 8;
				picture_scale = new Vector2 (66,97);
				picture_trans = new Vector2 (-15,0);
				break;
				
			default:
				picture_scale = new Vector2 (0,0);
				break;
			}
			
			// When no case matched, equ_sprite still holds the previous slot's number, but the
			// zero scale keeps that picture from showing.
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Image").GetComponent<UISprite>().spriteName = "equ"+equ_sprite;
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Image").transform.localScale = picture_scale;
			GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Image").transform.localPosition = picture_trans;
			
			// A zero scale marks an empty slot, which gets a dark x 0 label. Otherwise the label
			// shows the current count of the matched equipment.
			if (picture_scale != new Vector2 (0,0)){
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Label").GetComponent<UILabel>().text = "x "+Stuff.equip[equ_sprite+2];
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Label").GetComponent<UILabel>().color = new Color32(255,255,255,255);
			}else {
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Label").GetComponent<UILabel>().text = "x 0";
				GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip "+(i+1)+"/Label").GetComponent<UILabel>().color = new Color32(0,0,0,200);
			}
			
		}
		
		
		//Locked Slots
		if (Stuff.locked_slots[2] == "uiy564fg") {
			select_equip3_UNLOCK.SetActiveRecursively(true);
			select_equip3_LOCK.SetActiveRecursively(false);
		}
		else {
			select_equip3_UNLOCK.SetActiveRecursively(false);
			select_equip3_LOCK.SetActiveRecursively(true);
		}
		if (Stuff.locked_slots[3] == "mb325cww") {
			select_equip4_UNLOCK.SetActiveRecursively(true);
			select_equip4_LOCK.SetActiveRecursively(false);
		}
		else {
			select_equip4_UNLOCK.SetActiveRecursively(false);
			select_equip4_LOCK.SetActiveRecursively(true);
		}
		if (Stuff.locked_slots[5] == "asfd693v") {
			tech3_UNLOCK.SetActiveRecursively(true);
			tech3_LOCK.SetActiveRecursively(false);
		}
		else {
			tech3_UNLOCK.SetActiveRecursively(false);
			tech3_LOCK.SetActiveRecursively(true);
		}
		if (Stuff.locked_slots[6] == "jvfdk9d3") {
			tech4_UNLOCK.SetActiveRecursively(true);
			tech4_LOCK.SetActiveRecursively(false);
		}
		else {
			tech4_UNLOCK.SetActiveRecursively(false);
			tech4_LOCK.SetActiveRecursively(true);
		}
		if (Stuff.locked_slots[7] == "87df4hgd") {
			tech5_UNLOCK.SetActiveRecursively(true);
			tech5_LOCK.SetActiveRecursively(false);
		}
		else {
			tech5_UNLOCK.SetActiveRecursively(false);
			tech5_LOCK.SetActiveRecursively(true);
		}
		if (Stuff.locked_slots[8] == "dsa4532g") {
			select_weapon2_UNLOCK.SetActiveRecursively(true);
			select_weapon2_LOCK.SetActiveRecursively(false);
		}
		else {
			select_weapon2_UNLOCK.SetActiveRecursively(false);
			select_weapon2_LOCK.SetActiveRecursively(true);
		}
	}
		
	
	
	/// <summary>
	/// Copies the item's price fields from itemDB into Stuff and opens one of two windows. IDs
	/// below 75 get the cash fields and, once the player level reaches lvl_unlock, the buy window.
	/// Higher IDs and level-locked items get the gold fields and the unlock window.
	/// </summary>
	public virtual void BuyItem(int item_ID){
		if (item_ID < 75){
			Stuff.item_bin = itemDB.bin[item_ID];
			Stuff.item_aws = itemDB.aws[item_ID];
			Stuff.price = itemDB.cashprice[item_ID];
		}
		// The gold fields are copied for every ID. The cash fields and Stuff.price are refreshed
		// only for IDs below 75; otherwise they keep values from an earlier call.
		Stuff.item_lux = itemDB.lux[item_ID];
		Stuff.item_na = itemDB.na[item_ID];
		Stuff.gold = itemDB.goldprice[item_ID];
		// The clicked slot becomes the star effect position. For non-stop, Update replaces it
		// right after this call.
		star_position = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot).transform;
		
		if (item_ID < 75 && Stuff.player_level >= itemDB.lvl_unlock[item_ID]) {
			buy_screen.SetActiveRecursively(true);
			// The cash price is held as two values that must reduce to the same number: item_bin
			// minus 34765, and item_aws divided by 3 (integer division) minus 7546. Affordability
			// compares each against values derived from mg_bin_array entries 4 and 5. If the two
			// reductions differ, the window is activated but its texts and buttons are not set.
			if (Stuff.item_bin-34765 == Stuff.item_aws/3-7546){
				if (Stuff.item_bin-34765 <= Stuff.mg_bin_array[4]/9-1283 && Stuff.item_aws/3-7546 <= (Stuff.mg_bin_array[5]-15987)/7){
					buy_screen_text.text = Language.Get("STORE_BUY")+"  "+itemDB.name[item_ID];
					// The affordable case shows the reduced value as the price; the not-enough
					// case shows Stuff.price instead.
					buy_screen_price.text = ""+(Stuff.item_bin-34765);
					button_buy_yes.SetActiveRecursively(true);
					button_buy_no.SetActiveRecursively(true);
					button_addmoney.SetActiveRecursively(false);
					button_okay.SetActiveRecursively(false);
				}else {
					buy_screen_text.text = Language.Get("STORE_NOTENOUGH");
					buy_screen_price.text = ""+Stuff.price;
					button_buy_yes.SetActiveRecursively(false);
					button_buy_no.SetActiveRecursively(false);
					button_addmoney.SetActiveRecursively(true);
					button_okay.SetActiveRecursively(true);
				}
			}
		} else {
			unlock_screen.SetActiveRecursively(true);
			// Gold uses the same scheme: item_lux over 7 minus 1188, and item_na over 3 minus
			// 2363, checked against values from mg_bin_array entries 7 and 10. Both divisions are
			// integer divisions.
			if (Stuff.item_lux/7-1188 == Stuff.item_na/3-2363){
				if (Stuff.item_lux/7-1188 <= Stuff.mg_bin_array[7]/6-1457 && Stuff.item_na/3-2363 <= (Stuff.mg_bin_array[10]-2763)/13){
					// Level-locked items below 75 are labelled Unlock. Higher IDs, such as the
					// non-stop entry 91, are labelled Buy.
					if (item_ID < 75) unlock_screen_text.text = Language.Get("STORE_UNLOCK")+"  "+itemDB.name[item_ID];
					else unlock_screen_text.text = Language.Get("STORE_BUY")+"  "+itemDB.name[item_ID];
					unlock_screen_price.text = ""+(Stuff.item_lux/7-1188);
					button_unlock_yes.SetActiveRecursively(true);
					button_unlock_no.SetActiveRecursively(true);
					button_unlock_addmoney.SetActiveRecursively(false);
					button_unlock_okay.SetActiveRecursively(false);
				}else {
					unlock_screen_text.text = Language.Get("STORE_NOTENOUGH");
					unlock_screen_price.text = ""+Stuff.gold;
					button_unlock_yes.SetActiveRecursively(false);
					button_unlock_no.SetActiveRecursively(false);
					button_unlock_addmoney.SetActiveRecursively(true);
					button_unlock_okay.SetActiveRecursively(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Prepares the unlock window for a locked slot, with selected_item holding the LOCK object
	/// name instead of an hgc entry. Every listed slot gets the same values: 8526/7-1188 and
	/// 7179/3-2363 both give 30, so the equality test passes and the price shown is 30, matching
	/// Stuff.gold.
	/// </summary>
	public virtual void UnlockSlot(string slot_ID) {
		Stuff.store_category = "Unlock_Slot";
		Stuff.selected_item = slot_ID;
		// A slot name not listed keeps whatever gold fields an earlier BuyItem or UnlockSlot call
		// left in Stuff.
		if (slot_ID == "Select Equip 3 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		else if (slot_ID == "Select Equip 4 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		else if (slot_ID == "Tech 3 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		else if (slot_ID == "Tech 4 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		else if (slot_ID == "Tech 5 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		else if (slot_ID == "Select Weapon 2 LOCK") {
			Stuff.item_lux = 8526;
			Stuff.item_na = 7179;
			Stuff.gold = 30;
		}
		// The star position is the LOCK overlay itself, found by name, so slot_ID must be an
		// existing object under Panel_loadout.
		star_position = GameObject.Find ("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+slot_ID).transform;
		unlock_screen.SetActiveRecursively(true);
		
		// This is the same affordability test as the unlock branch of BuyItem, but the label shows
		// only the unlock text without an item name.
		if (Stuff.item_lux/7-1188 == Stuff.item_na/3-2363){
			if (Stuff.item_lux/7-1188 <= Stuff.mg_bin_array[7]/6-1457 && Stuff.item_na/3-2363 <= (Stuff.mg_bin_array[10]-2763)/13){
				unlock_screen_text.text = Language.Get("STORE_UNLOCK");
				unlock_screen_price.text = ""+(Stuff.item_lux/7-1188);
				button_unlock_yes.SetActiveRecursively(true);
				button_unlock_no.SetActiveRecursively(true);
				button_unlock_addmoney.SetActiveRecursively(false);
				button_unlock_okay.SetActiveRecursively(false);
			} else {
				unlock_screen_text.text = Language.Get("STORE_NOTENOUGH");
				unlock_screen_price.text = ""+Stuff.gold;
				button_unlock_yes.SetActiveRecursively(false);
				button_unlock_no.SetActiveRecursively(false);
				button_unlock_addmoney.SetActiveRecursively(true);
				button_unlock_okay.SetActiveRecursively(true);
			}
		}
	}
}
