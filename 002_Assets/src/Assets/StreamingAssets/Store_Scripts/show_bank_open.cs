/*
 * Switches the store between its IAP, bank, combo-pack and free-gold panels by moving them.
 * Position (0,0,-20) is on screen, and the other positions park panels off screen, matching those
 * the close scripts use. The branch is chosen by the name of the GameObject this script sits on,
 * so one component serves several buttons, and a name that matches no branch moves no panel. Every
 * click also logs, calls GGManager.showAD, clears Stuff.debug and hides both confirmation panels.
 */
using UnityEngine;

public class show_bank_open : MonoBehaviour {

	public Transform IAP_panel;
	public Transform bank_panel;
	public Transform freegold_panel;
	public Transform combopack_panel;
	public GameObject firstpurchase_panel;
	public GameObject panel_confirmation_money;
	public GameObject panel_confirmation_gold;
	public button_buypack_owned pack_a;
	public button_buypack_owned pack_b;
	public button_buypack_owned pack_c;
	public button_buypack_owned pack_d;
	public button_buypack_owned pack_e;
	public button_buypack_owned pack_f;
	public button_buypack_owned pack_g;
	public button_buypack_owned pack_h;
	public button_buypack_owned pack_i;
	public button_buypack_owned pack_j;
	public facebook_button_update FreePanel;

	public void Awake(){
		// Looked up by scene path on Awake, so this replaces any value assigned in the inspector.
		firstpurchase_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");
		}

	public void OnClick () {
	GGManager.showAD(AdType.Game);
	  GGManager.Log("show_bank_open OnClick"+name);
	  Stuff.debug = "";

		if(name =="Button_addmoney_topbar" || name =="Button_bank"){
			if(IAP_panel)IAP_panel.localPosition = new Vector3(0,0,-20);
			if(combopack_panel)combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
			bank_panel.localPosition = new Vector3(1700,900,-20);
			freegold_panel.localPosition = new Vector3(1700,1700,-20);
		}
		else if(name =="Button_add_money" || name =="Button_IAP_bank"){
			 // 银行界面，美元转人命币
			if(IAP_panel)IAP_panel.localPosition = new Vector3(1700,-1800,-20);
			// The true argument includes inactive child labels. Only exact text matches are
			// rewritten, and a rewritten label no longer matches, so later clicks leave it alone.
			UILabel[] bank_labels = bank_panel.GetComponentsInChildren<UILabel>(true);
			foreach(UILabel item in bank_labels){
			Debug.Log(" this.bank_panel text -------------"+item.text);
			if(item.text== "$2.99") item.text = "8$";
			else if(item.text== "$4.99") item.text = "15$";
			else if(item.text== "$9.99") item.text = "28$";
			else if(item.text== "$19.99") item.text = "58$";
			else if(item.text== "$49.99") item.text = "138$";
			}
			if(combopack_panel)combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
			bank_panel.localPosition = new Vector3(0,0,-20);
			freegold_panel.localPosition = new Vector3(1700,1700,-20);
			// Brings the first-purchase panel on screen unless mg_bin_array[1] holds this exact
			// value.
			if(Stuff.mg_bin_array[1] != 73896123)firstpurchase_panel.transform.localPosition = new Vector3(0,-30,-45);
		}
		else if(name =="Button_IAP_packs"){
			// 商店界面商品；美元转人民币
			if(IAP_panel)IAP_panel.localPosition = new Vector3(1700,-1800,-20);
			if(combopack_panel)combopack_panel.localPosition = new Vector3(0,0,-20);
			UILabel[] combopack_labels = combopack_panel.GetComponentsInChildren<UILabel>(true);
			foreach(UILabel item in combopack_labels){
			Debug.Log(" this.combopack_panel text -------------"+item.text);
			if(item.text== "$2.99") item.text = "8$";
			else if(item.text== "$4.99") item.text = "15$";
			else if(item.text== "$6.99") item.text = "18$";
			else if(item.text== "$12.99") item.text = "36$";
			else if(item.text== "$14.99") item.text = "42$";
			else if(item.text== "$19.99") item.text = "58$";
			else if(item.text== "$24.99") item.text = "68$";
			else if(item.text== "$39.99") item.text = "108$";
			}
			bank_panel.localPosition = new Vector3(1700,900,-20);
			freegold_panel.localPosition = new Vector3(1700,1700,-20);
			if(Stuff.mg_bin_array[1] != 73896123)firstpurchase_panel.transform.localPosition = new Vector3(0,-30,-45);
			// Each of the ten pack buttons runs CheckForOwned whenever the packs view opens.
			pack_a.CheckForOwned();
			pack_b.CheckForOwned();
			pack_c.CheckForOwned();
			pack_d.CheckForOwned();
			pack_e.CheckForOwned();
			pack_f.CheckForOwned();
			pack_g.CheckForOwned();
			pack_h.CheckForOwned();
			pack_i.CheckForOwned();
			pack_j.CheckForOwned();
		}
		else if(name =="Button_free_gold"){
		    // 免费获得 界面商品
			if(FreePanel)FreePanel.InitFreePanel();
			if(IAP_panel)IAP_panel.localPosition = new Vector3(1700,-1800,-20);
			if(combopack_panel)combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
			bank_panel.localPosition = new Vector3(1700,900,-20);
			freegold_panel.localPosition = new Vector3(0,0,-20);
			// The free-gold view always parks the first-purchase panel off screen, with no check
			// of mg_bin_array.
			firstpurchase_panel.transform.localPosition = new Vector3(3000,800,-45);
			Stuff.tapjoy_OFF_buffer = false;
		}


	panel_confirmation_money.SetActiveRecursively(false);
	panel_confirmation_gold.SetActiveRecursively(false);
	}

	void Start () {
		MyGameManagerController.isShow=true;
		Debug.Log("--------------开始补单");
		// On Start, before any click, calls the static Java method addPurchase through
		// AndroidJavaClass, which works only on the Android player.
		AndroidJavaClass myClass = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
		myClass.CallStatic("addPurchase");
	}
}
