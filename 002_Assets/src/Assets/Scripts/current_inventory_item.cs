/*
 * Inventory click handler: stores the clicked GameObject's name in Stuff.inventory_item, raises
 * inventory_item_selected, and logs through both GGManager and Debug.Log.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_inventory_item : UnityEngine.MonoBehaviour
{
    public virtual void OnClick()
    {
        GGManager.Log("current_inventory_item OnClick");
        Stuff.inventory_item = base.name;
        Stuff.inventory_item_selected = true;
        Debug.Log("inventory_item clicked: " + base.name);
    }
    public virtual void Main()
    {
    }
}
