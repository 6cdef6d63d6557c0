/*
 * Localizes the labels of the map and menu screens. When it starts, and again whenever the shared
 * Stuff.language_has_changed flag is raised, it picks one of six inspector fonts for the current
 * language. It applies that font to every label field, then fills most of those labels with
 * strings looked up by key through Language.Get. Update polls the flag each frame and clears it
 * before refreshing, so one raised flag causes one refresh here. RefreshLanguage dereferences
 * every label field with no null check, so each one must be assigned in the inspector or the
 * refresh stops at the first missing one.
 */
using UnityEngine;

/// <summary>
/// A label on this scene is localized only if it has a field here and a line in the font pass of
/// RefreshLanguage; it also needs a line in the text pass if it should be translated.
/// </summary>
public class localization_map : MonoBehaviour {

	/// <summary>
	/// Side menu buttons. The MAP_SIDEBAR_STORE and MAP_SIDEBAR_EQUIP keys are reused by
	/// mission_store and mission_equip, and MAP_SIDEBAR_BANK by store_bank.
	/// </summary>
	public UILabel sidemenu_store;
	public UILabel sidemenu_equip;
	public UILabel sidemenu_bank;
	public UILabel sidemenu_stats;
	public UILabel sidemenu_moregames;

	/// <summary>
	/// MAP_TOP_LEVEL also feeds LEVELUP_LEVEL, so both labels show the same string.
	/// </summary>
	public UILabel maptop_free;
	public UILabel maptop_level;

	/// <summary>
	/// storefront_inapps shares BANK_INAPP with bank_inapp, and storefront_equipment shares
	/// EQUIP_TITLE with store_equipment, so editing either string changes both labels.
	/// </summary>
	public UILabel storefront_selectcategory;
	public UILabel storefront_inapps;
	public UILabel storefront_weapons;
	public UILabel storefront_armor;
	public UILabel storefront_equipment;

	public UILabel store_combopacks;
	public UILabel store_bank;

	public UILabel store_smallguns;
	public UILabel store_longguns;
	public UILabel store_heavyguns;
	public UILabel store_melee;

	public UILabel store_armor;
	public UILabel store_helmets;
	public UILabel store_shoes;
	public UILabel store_equipment;

	public UILabel store_powerups;

	/// <summary>
	/// store_title and store_gundescrip get the font but never a text in RefreshLanguage, so
	/// whatever text they hold is left untouched by this class.
	/// </summary>
	public UILabel store_title;
	public UILabel store_gundescrip;
	public UILabel store_ammo;
	public UILabel store_damage;
	public UILabel store_accuracy;
	public UILabel store_range;
	public UILabel store_firerate;
	public UILabel store_clipcap;
	public UILabel store_reloadspeed;
	public UILabel store_weight;
	public UILabel store_buy;
	public UILabel store_locked;
	public UILabel store_requires;
	public UILabel store_unlock;
	public UILabel store_buyammo;
	public UILabel STORE_MAXED;

	/// <summary>
	/// store_armor_title and store_armor_unlock are font-only here; the armor stat labels get a
	/// colon appended in code.
	/// </summary>
	public UILabel store_armor_title;
	public UILabel store_armor_reloadspeed;
	public UILabel store_armor_health;
	public UILabel store_armor_runspeed;
	public UILabel store_armor_buy;
	public UILabel store_armor_unlock;
	public UILabel store_armor_locked;
	public UILabel store_armor_requires;
	public UILabel STORE_OWNED;

	public UILabel store_accboost;

	/// <summary>
	/// Of the tech labels, only store_buytech is given a text here; the other three only follow the
	/// font.
	/// </summary>
	public UILabel store_tech_title;
	public UILabel store_techdescrip;
	public UILabel store_techyouown;
	public UILabel store_buytech;

	/// <summary>
	/// These two only receive the font; their text is never set by this class.
	/// </summary>
	public UILabel buy_screen_text_money;
	public UILabel buy_screen_text_gold;

	/// <summary>
	/// Both confirmation pairs read STRING_YES and STRING_NO, which exit_no also uses.
	/// </summary>
	public UILabel moneybuy_yes;
	public UILabel moneybuy_no;

	public UILabel goldbuy_yes;
	public UILabel goldbuy_no;

	/// <summary>
	/// Both add buttons show STORE_BUY and both okay buttons show STORE_OKAY.
	/// </summary>
	public UILabel store_add_gold;
	public UILabel store_okay_gold;
	public UILabel store_add_money;
	public UILabel store_okay_money;


	public UILabel bank_inapp;
	public UILabel bank_removead;

	public UILabel inapp_selectitem;
	public UILabel inapp_moneygold;
	public UILabel inapp_combopacks;
	public UILabel firstpurchase;
	public UILabel firstpurchase_descrip;

	/// <summary>
	/// The ten buy buttons a to j all show STORE_BUY. The ten titles map one to one onto
	/// COMBOPACK_A through COMBOPACK_J, so another pack would need a field, a font line and a text
	/// line for each label.
	/// </summary>
	public UILabel combopk_title;
	public UILabel combopk_removeads;
	public UILabel combopk_buy_a;
	public UILabel combopk_buy_b;
	public UILabel combopk_buy_c;
	public UILabel combopk_buy_d;
	public UILabel combopk_buy_e;
	public UILabel combopk_buy_f;
	public UILabel combopk_buy_g;
	public UILabel combopk_buy_h;
	public UILabel combopk_buy_i;
	public UILabel combopk_buy_j;
	
	public UILabel combopk_title_a;
	public UILabel combopk_title_b;
	public UILabel combopk_title_c;
	public UILabel combopk_title_d;
	public UILabel combopk_title_e;
	public UILabel combopk_title_f;
	public UILabel combopk_title_g;
	public UILabel combopk_title_h;
	public UILabel combopk_title_i;
	public UILabel combopk_title_j;

	/// <summary>
	/// Reads the TECH_YOUOWN key rather than a combo-pack key.
	/// </summary>
	public UILabel COMBOPK_YOUOWN;

	/// <summary>
	/// Five labels that all show the same EQUIP_1PERSLOT string, one per slot.
	/// </summary>
	public UILabel equip_1perslot_1;
	public UILabel equip_1perslot_2;
	public UILabel equip_1perslot_3;
	public UILabel equip_1perslot_4;
	public UILabel equip_1perslot_5;

	/// <summary>
	/// melee_kills has no key of its own; its text is joined from two keys in RefreshLanguage.
	/// </summary>
	public UILabel STATS_PLAYERLEVEL;
	public UILabel STATS_TOTALXP;
	public UILabel STATS_MISSIONSPLAYED;
	public UILabel STATS_MISSIONSCOMPLETED;
	public UILabel STATS_PLAYERSTATS;
	public UILabel total_kills;
	public UILabel total_headshots;
	public UILabel boss_kills;
	public UILabel melee_kills;

	public UILabel settings_title;
	
	public UILabel SETTINGS_MUSIC;
	public UILabel SETTINGS_VOICE;
	public UILabel SETTINGS_SUBTITLES;
	public UILabel SETTINGS_AUTOFIRE;
	public UILabel SETTINGS_AUTOBUYAMMO;

	public UILabel SETTINGS_180BUTTON;

	/// <summary>
	/// LANGUAGE_NAME is filled from the key of the same name, so it shows whatever that key holds
	/// for the active language.
	/// </summary>
	public UILabel LANGUAGE_NAME;
	public UILabel language_button;

	public UILabel exit_tryothergames;
	public UILabel exit_reallyexit;
	public UILabel exit_exit;
	public UILabel exit_no;

	public UILabel TAPJOY_AWARD;
	public UILabel TAPJOY_YOUEARNED;

	/// <summary>
	/// VIDEOAD_BUTTON reuses VIDEO_TITLE and VIDEOAD_YOUEARNED reuses TAPJOY_YOUEARNED.
	/// </summary>
	public UILabel VIDEOAD_TITLE;
	public UILabel VIDEOAD_WATCH_DESCRIP;
	public UILabel VIDEOAD_NOVIDEO;
	public UILabel VIDEOAD_BUTTON;
	public UILabel VIDEOAD_YOUEARNED;

	/// <summary>
	/// MENU_RATE_WEBPAGE reads the MENU_GOOGLEPLUS_WEBPAGE key.
	/// </summary>
	public UILabel MENU_RATE_TITLE;
	
	public UILabel MENU_RATE_DESCRIP;
	public UILabel MENU_RATE_WEBPAGE;

	public UILabel LEVELUP_LEVEL;
	public UILabel LEVELUP_UNLOCKED;
	public UILabel LEVELUP_CLICKITEM;

	/// <summary>
	/// mission_title and mission_descrip are font-only here; the other mission labels get fixed
	/// strings.
	/// </summary>
	public UILabel mission_title;
	public UILabel mission_descrip;
	public UILabel MISSION_BEGIN_BUTTON;
	public UILabel MISSION_1GUNS;
	public UILabel mission_store;
	public UILabel mission_equip;
	public UILabel mission_difficulty;

	/// <summary>
	/// The level numbers for these lock notices are written in code, not in the translated strings.
	/// </summary>
	public UILabel MAP_REQUIRESLVL_10;
	public UILabel MAP_REQUIRESLVL_17;

	/// <summary>
	/// Only GOOGLEPLAY_CLOUDNOTICE gets a text. The other four, like tutorial_subtitles, only
	/// follow the font.
	/// </summary>
	public UILabel GOOGLEPLAY_CLOUDNOTICE;
	public UILabel GOOGLEPLAY_LEADERBOARDS;
	public UILabel GOOGLEPLAY_CLOUDSYNC;
	public UILabel GOOGLEPLAY_MESSAGE;
	public UILabel GOOGLEPLAY_BUTTONLOGIN;
	
	public UILabel tutorial_subtitles;

	public UILabel facebook_panel_descrip;
	public UILabel facebook_panel_button;

	public UILabel mission_helper;
	
	public UILabel watch_activate;
	
	public string _;
	
	/// <summary>
	/// selected_font is overwritten on every refresh, so any value given to it in the inspector is
	/// replaced at Start.
	/// </summary>
	public UIFont selected_font;
	public UIFont english_font;
	public UIFont korean_font;
	public UIFont japanese_font;
	public UIFont russian_font;		
	public UIFont thai_font;
	public UIFont chinese_font;	
	
	
	/// <summary>
	/// Applies the current language once at start, before the first Update, so the scene is
	/// localized even if the flag is never raised.
	/// </summary>
	public virtual void Start () 
	{
		RefreshLanguage();
	}
	
	/// <summary>
	/// The flag is cleared before the refresh runs. If RefreshLanguage throws partway through, the
	/// flag stays false and the refresh is not retried until the flag is raised again.
	/// </summary>
	public virtual void Update () 
	{
		if(Stuff.language_has_changed == true)
		{
			Stuff.language_has_changed = false;
			RefreshLanguage();
		}
	}
	
	/// <summary>
	/// Works in two passes over the same labels: every font first, then the texts. By the time any
	/// text changes, each label already uses the font for the new language.
	/// </summary>
	public virtual void RefreshLanguage ()
	{
		// Only five language codes have their own font; every other LanguageCode value falls
		// through to english_font. For example, THAI takes the fourth branch and selects
		// thai_font.
		LanguageCode current_language = Language.CurrentLanguage();			
		if(current_language == LanguageCode.KOREAN) //korean
			selected_font = korean_font;
		else
		if(current_language == LanguageCode.JAPANESE) //japanese
			selected_font = japanese_font;	
		else
		if(current_language == LanguageCode.RUSSIAN) //russian
			selected_font = russian_font;	
		else
		if(current_language == LanguageCode.THAI) //thai
			selected_font = thai_font;		
		else
		if(current_language == LanguageCode.CHINESE) //chinese
			selected_font = chinese_font;					
		else //assume english or gibberish
			selected_font = english_font;		
		
		// Font pass. Every label field switches to the chosen font, including those whose text
		// this method never sets.
		sidemenu_store.font = selected_font;
		sidemenu_equip.font = selected_font;
		sidemenu_bank.font = selected_font;
		sidemenu_stats.font = selected_font;
		sidemenu_moregames.font = selected_font;
	
		maptop_free.font = selected_font;
		maptop_level.font = selected_font;
	
		storefront_selectcategory.font = selected_font;
		storefront_inapps.font = selected_font;
		storefront_weapons.font = selected_font;
		storefront_armor.font = selected_font;
		storefront_equipment.font = selected_font;
		
		store_combopacks.font = selected_font;
		store_bank.font = selected_font;
	
		store_smallguns.font = selected_font;
		store_longguns.font = selected_font;
		store_heavyguns.font = selected_font;
		store_melee.font = selected_font;

		store_armor.font = selected_font;
		store_helmets.font = selected_font;
		store_shoes.font = selected_font;
		store_equipment.font = selected_font;

		store_powerups.font = selected_font;
	
		store_title.font = selected_font;
		store_gundescrip.font = selected_font;
		store_ammo.font = selected_font;
		store_damage.font = selected_font;
		store_accuracy.font = selected_font;
		store_range.font = selected_font;
		store_firerate.font = selected_font;
		store_clipcap.font = selected_font;
		store_reloadspeed.font = selected_font;
		store_weight.font = selected_font;
		store_buy.font = selected_font;
		store_locked.font = selected_font;
		store_requires.font = selected_font;
		store_unlock.font = selected_font;
		store_buyammo.font = selected_font;
		STORE_MAXED.font = selected_font;

		store_armor_title.font = selected_font;
		store_armor_reloadspeed.font = selected_font;
		store_armor_health.font = selected_font;
		store_armor_runspeed.font = selected_font;

		store_accboost.font = selected_font;
		
		store_armor_buy.font = selected_font;
		store_armor_unlock.font = selected_font;
		store_armor_locked.font = selected_font;
		store_armor_requires.font = selected_font;
		STORE_OWNED.font = selected_font;
		
		store_tech_title.font = selected_font;
		store_techdescrip.font = selected_font;
		store_techyouown.font = selected_font;
		store_buytech.font = selected_font;
	
		buy_screen_text_money.font = selected_font;
		buy_screen_text_gold.font = selected_font;
		
		moneybuy_yes.font = selected_font;
		moneybuy_no.font = selected_font;
		goldbuy_yes.font = selected_font;
		goldbuy_no.font = selected_font;
	
		store_add_gold.font = selected_font;
		store_okay_gold.font = selected_font;
		store_add_money.font = selected_font;
		store_okay_money.font = selected_font;
	
	
		bank_inapp.font = selected_font;
		bank_removead.font = selected_font;
	
		inapp_selectitem.font = selected_font;
		inapp_moneygold.font = selected_font;
		inapp_combopacks.font = selected_font;
		firstpurchase.font = selected_font;
		firstpurchase_descrip.font = selected_font;
		
		combopk_title.font = selected_font;
		combopk_removeads.font = selected_font;
		combopk_buy_a.font = selected_font;
		combopk_buy_b.font = selected_font;
		combopk_buy_c.font = selected_font;
		combopk_buy_d.font = selected_font;
		combopk_buy_e.font = selected_font;
		combopk_buy_f.font = selected_font;
		combopk_buy_g.font = selected_font;
		combopk_buy_h.font = selected_font;
		combopk_buy_i.font = selected_font;
		combopk_buy_j.font = selected_font;
		
		combopk_title_a.font = selected_font;
		combopk_title_b.font = selected_font;
		combopk_title_c.font = selected_font;
		combopk_title_d.font = selected_font;
		combopk_title_e.font = selected_font;
		combopk_title_f.font = selected_font;
		combopk_title_g.font = selected_font;
		combopk_title_h.font = selected_font;
		combopk_title_i.font = selected_font;
		combopk_title_j.font = selected_font;
		
		
		COMBOPK_YOUOWN.font = selected_font;

		equip_1perslot_1.font = selected_font;
		equip_1perslot_2.font = selected_font;
		equip_1perslot_3.font = selected_font;
		equip_1perslot_4.font = selected_font;
		equip_1perslot_5.font = selected_font;

		STATS_PLAYERLEVEL.font = selected_font;
		STATS_TOTALXP.font = selected_font;
		STATS_MISSIONSPLAYED.font = selected_font;
		STATS_MISSIONSCOMPLETED.font = selected_font;
		STATS_PLAYERSTATS.font = selected_font;
		total_kills.font = selected_font;
		total_headshots.font = selected_font;
		boss_kills.font = selected_font;
		melee_kills.font = selected_font;

		settings_title.font = selected_font;
		
		SETTINGS_MUSIC.font = selected_font;
		SETTINGS_VOICE.font = selected_font;
		SETTINGS_SUBTITLES.font = selected_font;
		SETTINGS_AUTOFIRE.font = selected_font;
		SETTINGS_AUTOBUYAMMO.font = selected_font;
		
		SETTINGS_180BUTTON.font = selected_font;
	
		LANGUAGE_NAME.font = selected_font;
		language_button.font = selected_font;
	
		exit_tryothergames.font = selected_font;
		exit_reallyexit.font = selected_font;
		exit_exit.font = selected_font;
		exit_no.font = selected_font;
	
		TAPJOY_AWARD.font = selected_font;
		TAPJOY_YOUEARNED.font = selected_font;
	
		VIDEOAD_TITLE.font = selected_font;
		VIDEOAD_WATCH_DESCRIP.font = selected_font;
		VIDEOAD_NOVIDEO.font = selected_font;
		VIDEOAD_BUTTON.font = selected_font;
		VIDEOAD_YOUEARNED.font = selected_font;
	
		MENU_RATE_TITLE.font = selected_font;
		
		MENU_RATE_DESCRIP.font = selected_font;
		MENU_RATE_WEBPAGE.font = selected_font;
	
		LEVELUP_LEVEL.font = selected_font;
		LEVELUP_UNLOCKED.font = selected_font;
		LEVELUP_CLICKITEM.font = selected_font;

		mission_title.font = selected_font;
		mission_descrip.font = selected_font;
		MISSION_BEGIN_BUTTON.font = selected_font;
		MISSION_1GUNS.font = selected_font;
		mission_store.font = selected_font;
		mission_equip.font = selected_font;
		mission_difficulty.font = selected_font;
		
		MAP_REQUIRESLVL_10.font = selected_font;
		MAP_REQUIRESLVL_17.font = selected_font;

		GOOGLEPLAY_CLOUDNOTICE.font = selected_font;
		GOOGLEPLAY_LEADERBOARDS.font = selected_font;
		GOOGLEPLAY_CLOUDSYNC.font = selected_font;
		GOOGLEPLAY_MESSAGE.font = selected_font;
		GOOGLEPLAY_BUTTONLOGIN.font = selected_font;
		
		tutorial_subtitles.font = selected_font;

		facebook_panel_descrip.font = selected_font;
		facebook_panel_button.font = selected_font;

		mission_helper.font = selected_font;

		watch_activate.font = selected_font;
						
		// Text pass. Several keys feed more than one label, so changing one string shows in all of
		// them.
		sidemenu_store.text = Language.Get("MAP_SIDEBAR_STORE");
		sidemenu_equip.text = Language.Get("MAP_SIDEBAR_EQUIP");
		sidemenu_bank.text = Language.Get("MAP_SIDEBAR_BANK");
		sidemenu_stats.text = Language.Get("MAP_SIDEBAR_STATS");
		sidemenu_moregames.text = Language.Get("MAP_SIDEBAR_MOREGAMES");
	
		maptop_free.text = Language.Get("MAP_TOP_FREE");
		maptop_level.text = Language.Get("MAP_TOP_LEVEL");
	
		storefront_selectcategory.text = Language.Get("STORE_SELECTCATEGORY");
		storefront_inapps.text = Language.Get("BANK_INAPP");
		storefront_weapons.text = Language.Get("STORE_WEAPONS");
		storefront_armor.text = Language.Get("STORE_ARMOR");
		storefront_equipment.text = Language.Get("EQUIP_TITLE");
		
		store_combopacks.text = Language.Get("IAP_COMBOPACK");
		store_bank.text = Language.Get("MAP_SIDEBAR_BANK");
		
		store_smallguns.text = Language.Get("STORE_SMALLGUNS");
		store_longguns.text = Language.Get("STORE_LONGGUNS");
		store_heavyguns.text = Language.Get("STORE_HEAVYGUNS");
		store_melee.text = Language.Get("STORE_MELEE");
		
		store_armor.text = Language.Get("STORE_ARMOR");
		store_helmets.text = Language.Get("STORE_HELMETS");
		store_shoes.text = Language.Get("STORE_SHOES");
		store_equipment.text = Language.Get("EQUIP_TITLE");
		
		store_powerups.text = Language.Get("STORE_BOOSTS");
	
		// A colon and space are appended in code. If the key returned "Ammo", the label would read
		// "Ammo: ".
		store_ammo.text = Language.Get("STORE_AMMO")+": ";
		store_damage.text = Language.Get("STORE_DAMAGE");
		store_accuracy.text = Language.Get("STORE_ACCURACY");
		store_range.text = Language.Get("STORE_RANGE");
		store_firerate.text = Language.Get("STORE_FIRERATE");
		store_clipcap.text = Language.Get("STORE_CLIPCAPACITY");
		store_reloadspeed.text = Language.Get("STORE_RELOADSPEED");
		store_weight.text = Language.Get("STORE_WEIGHT");
		store_buy.text = Language.Get("STORE_BUY");
		store_unlock.text = Language.Get("STORE_UNLOCK");
		store_buyammo.text = Language.Get("STORE_BUYAMMO");
		store_locked.text = Language.Get("STORE_LOCKED");
		store_requires.text = Language.Get("STORE_REQUIRESLEVEL");
		STORE_MAXED.text = Language.Get("STORE_MAXED");
	
		// These four get a colon with no trailing space, unlike store_ammo.
		store_armor_reloadspeed.text = Language.Get("STORE_RELOADSPEED")+":";
		store_armor_health.text = Language.Get("STORE_HEALTH")+":";
		store_armor_runspeed.text = Language.Get("STORE_RUNSPEED")+":";
		store_accboost.text = Language.Get("STORE_ACCBOOST")+":";
		
		store_armor_buy.text = Language.Get("STORE_BUY");
		store_armor_locked.text = Language.Get("STORE_LOCKED");
		store_armor_requires.text = Language.Get("STORE_REQUIRESLEVEL");
		STORE_OWNED.text = Language.Get("STORE_OWNED");
	
		// The only tech label given a text.
		store_buytech.text = Language.Get("STORE_BUY");
		
		moneybuy_yes.text = Language.Get("STRING_YES");
		moneybuy_no.text = Language.Get("STRING_NO");
		goldbuy_yes.text = Language.Get("STRING_YES");
		goldbuy_no.text = Language.Get("STRING_NO");
		
		store_add_gold.text = Language.Get("STORE_BUY");
		store_okay_gold.text = Language.Get("STORE_OKAY");
		store_add_money.text = Language.Get("STORE_BUY");
		store_okay_money.text = Language.Get("STORE_OKAY");
	
	
		bank_inapp.text = Language.Get("BANK_INAPP");
		bank_removead.text = Language.Get("IAP_REMOVESADSBETWEEN");
		
		inapp_selectitem.text = Language.Get("EQUIP_SELECT");
		inapp_moneygold.text = Language.Get("IAP_MONEYGOLD");
		inapp_combopacks.text = Language.Get("IAP_COMBOPACK");
		firstpurchase.text = Language.Get("IAP_FIRSTBONUS");
		firstpurchase_descrip.text = Language.Get("IAP_FIRSTBONUS_DESCRIP");
		
		combopk_title.text = Language.Get("IAP_COMBOPACK");
		combopk_removeads.text = Language.Get("IAP_REMOVESADSBETWEEN");
		
		// All ten buy buttons read the same key, so they always show identical text.
		combopk_buy_a.text = Language.Get("STORE_BUY");
		combopk_buy_b.text = Language.Get("STORE_BUY");
		combopk_buy_c.text = Language.Get("STORE_BUY");
		combopk_buy_d.text = Language.Get("STORE_BUY");
		combopk_buy_e.text = Language.Get("STORE_BUY");
		combopk_buy_f.text = Language.Get("STORE_BUY");
		combopk_buy_g.text = Language.Get("STORE_BUY");
		combopk_buy_h.text = Language.Get("STORE_BUY");
		combopk_buy_i.text = Language.Get("STORE_BUY");
		combopk_buy_j.text = Language.Get("STORE_BUY");
		
		combopk_title_a.text = Language.Get("COMBOPACK_A");
		combopk_title_b.text = Language.Get("COMBOPACK_B");
		combopk_title_c.text = Language.Get("COMBOPACK_C");
		combopk_title_d.text = Language.Get("COMBOPACK_D");
		combopk_title_e.text = Language.Get("COMBOPACK_E");
		combopk_title_f.text = Language.Get("COMBOPACK_F");
		combopk_title_g.text = Language.Get("COMBOPACK_G");
		combopk_title_h.text = Language.Get("COMBOPACK_H");
		combopk_title_i.text = Language.Get("COMBOPACK_I");
		combopk_title_j.text = Language.Get("COMBOPACK_J");		
	
		COMBOPK_YOUOWN.text = Language.Get("TECH_YOUOWN");
	
		equip_1perslot_1.text = Language.Get("EQUIP_1PERSLOT");
		equip_1perslot_2.text = Language.Get("EQUIP_1PERSLOT");
		equip_1perslot_3.text = Language.Get("EQUIP_1PERSLOT");
		equip_1perslot_4.text = Language.Get("EQUIP_1PERSLOT");
		equip_1perslot_5.text = Language.Get("EQUIP_1PERSLOT");

		STATS_PLAYERLEVEL.text = Language.Get("STATS_PLAYERLEVEL");
		STATS_TOTALXP.text = Language.Get("STATS_TOTALXP");
		STATS_MISSIONSPLAYED.text = Language.Get("STATS_MISSIONSPLAYED");
		STATS_MISSIONSCOMPLETED.text = Language.Get("STATS_MISSIONSCOMPLETED");
		STATS_PLAYERSTATS.text = Language.Get("STATS_PLAYERSTATS");
		total_kills.text = Language.Get("STATS_ZOMBIESKILL");
		total_headshots.text = Language.Get("STATS_TOTALHEADSHOTS");
		boss_kills.text = Language.Get("STATS_BOSSKILL");
		// The text is built from two keys joined by " - ". With strings "Kills" and "Melee" the
		// label would read "Kills - Melee".
		melee_kills.text = Language.Get("END_ZOMBIESKILL")+" - "+Language.Get("STORE_MELEE");

		settings_title.text = Language.Get("MAP_SIDEBAR_SETTINGS");
		
		SETTINGS_MUSIC.text = Language.Get("SETTINGS_MUSIC");
		SETTINGS_VOICE.text = Language.Get("SETTINGS_VOICE");
		SETTINGS_SUBTITLES.text = Language.Get("SETTINGS_SUBTITLES");
		SETTINGS_AUTOFIRE.text = Language.Get("SETTINGS_AUTOFIRE");
		SETTINGS_AUTOBUYAMMO.text = Language.Get("SETTINGS_AUTOBUYAMMO");
		SETTINGS_180BUTTON.text = Language.Get("SETTINGS_180BUTTON");
	
		LANGUAGE_NAME.text = Language.Get("LANGUAGE_NAME");
		language_button.text = Language.Get("SETTINGS_SELECTLANGUAGE");		
	
		exit_tryothergames.text = Language.Get("EXIT_OTHERGAMES");
		exit_reallyexit.text = Language.Get("EXIT_REALLY");
		exit_exit.text = Language.Get("EXIT_EXIT");
		exit_no.text = Language.Get("STRING_NO");
	
		TAPJOY_AWARD.text = Language.Get("TAPJOY_AWARD");
		TAPJOY_YOUEARNED.text = Language.Get("TAPJOY_YOUEARNED");
	
		VIDEOAD_TITLE.text = Language.Get("VIDEO_TITLE");
		VIDEOAD_WATCH_DESCRIP.text = Language.Get("VIDEO_DESCRIP");
		VIDEOAD_NOVIDEO.text = Language.Get("VIDEO_NOVIDEO");
		VIDEOAD_BUTTON.text = Language.Get("VIDEO_TITLE");
		VIDEOAD_YOUEARNED.text = Language.Get("TAPJOY_YOUEARNED");
	
		MENU_RATE_TITLE.text = Language.Get("MENU_RATE_TITLE");
		
		MENU_RATE_DESCRIP.text = Language.Get("MENU_RATE_DESCRIP");
		MENU_RATE_WEBPAGE.text = Language.Get("MENU_GOOGLEPLUS_WEBPAGE");
	
		LEVELUP_LEVEL.text = Language.Get("MAP_TOP_LEVEL");
		LEVELUP_UNLOCKED.text = Language.Get("LEVELUP_UNLOCK");
		LEVELUP_CLICKITEM.text = Language.Get("LEVELUP_CLICK");

		MISSION_BEGIN_BUTTON.text = Language.Get("MISSION_BEGIN_BUTTON");
		MISSION_1GUNS.text = Language.Get("MISSION_1GUN");
		mission_store.text = Language.Get("MAP_SIDEBAR_STORE");
		mission_equip.text = Language.Get("MAP_SIDEBAR_EQUIP");
		mission_difficulty.text = Language.Get("MISSION_DESCRIP_DIFFICULTY");
		
		// The number follows the translated prefix after a space. With a prefix "Requires Level",
		// these read "Requires Level 10" and "Requires Level 17"; changing a required level means
		// editing the number here.
		MAP_REQUIRESLVL_10.text = Language.Get("STORE_REQUIRESLEVEL")+" 10";
		MAP_REQUIRESLVL_17.text = Language.Get("STORE_REQUIRESLEVEL")+" 17";

		// Reuses the loading-screen string rather than a key of its own.
		GOOGLEPLAY_CLOUDNOTICE.text = Language.Get("LOAD_SCREEN_LOADING");

		facebook_panel_descrip.text = Language.Get("FACEBOOK_DESCRIP_2");
		facebook_panel_button.text = Language.Get("FACEBOOK_BUTTON");

		mission_helper.text = Language.Get("MISSION_HELPER");
		
		// The last label set. The order of the text lines matters only in that a failure stops
		// every line after it.
		watch_activate.text = Language.Get("WATCH_TO_ACTIVATE");
		
	}
	
	public virtual void Main () {
		
	}
	
}
