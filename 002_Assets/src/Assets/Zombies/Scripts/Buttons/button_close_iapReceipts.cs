/*
 * On click, moves the assigned panel to y 1400 while keeping its x and z, then tells the linked
 * show_IAPpack_receipt script to turn off its packs.
 */
using UnityEngine;

public class button_close_iapReceipts : MonoBehaviour {

	public GameObject firstpurchase_panel;
	public show_IAPpack_receipt receipt_script;

	// everytime the button is clicked does a function
	public new void OnClick()
    {
	
		firstpurchase_panel.transform.localPosition = new Vector3(firstpurchase_panel.transform.localPosition.x,1400,firstpurchase_panel.transform.localPosition.z);
		receipt_script.TurnOffPacks();
	
	}
	
}
