/*
 * Hides the IAP panel by moving it to show_bank_open's off-screen position.
 */
using UnityEngine;

public class show_IAPpanel_close : MonoBehaviour {

	public Transform IAP_panel;

	public void OnClick(){
		IAP_panel.localPosition = new Vector3(1700,-1800,-20);
	}
}
