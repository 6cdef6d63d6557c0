using UnityEngine;

// The receipts of the IAP packs: one child per pack, shown when that pack is bought.
public class show_IAPpack_receipt : MonoBehaviour {

	// hides every pack's receipt
	public void TurnOffPacks()
	{
		foreach (Transform pack in transform)
			pack.gameObject.SetActiveRecursively(false);
	}
}
