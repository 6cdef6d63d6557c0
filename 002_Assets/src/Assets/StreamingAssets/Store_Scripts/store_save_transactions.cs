/*
 * Calls MasterSave.Save when its object is clicked.
 */
using UnityEngine;

public class store_save_transactions : MonoBehaviour {

	public void OnClick(){
	MasterSave.Save();
	}
}
