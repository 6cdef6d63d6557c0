/*
 * Holds an item name string set per object; it has no logic.
 */
using UnityEngine;

public class store_item_name : MonoBehaviour {

	public string item_name;
}
