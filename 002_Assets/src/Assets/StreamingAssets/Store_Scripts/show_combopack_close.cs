/*
 * Hides the combo-pack panel at the off-screen position that show_bank_open also uses.
 */
using UnityEngine;

public class show_combopack_close : MonoBehaviour {

	public Transform combopack_panel;

	public void OnClick(){
		combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
	}
}
