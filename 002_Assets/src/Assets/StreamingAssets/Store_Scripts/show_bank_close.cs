/*
 * Moves the bank panel to its off-screen position and clears Stuff.bank_shown.
 */
using UnityEngine;

public class show_bank_close : MonoBehaviour {

	public Transform bank_panel;

	public void OnClick(){
		bank_panel.localPosition = new Vector3(1700,900,-20);
	Stuff.bank_shown = false;
	}
}
