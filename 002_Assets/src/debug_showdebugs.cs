/*
 * Toggle button: each click flips debugs_on and activates or deactivates debugs_node to match.
 * Because debugs_on starts false, the first click activates the node.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_showdebugs : MonoBehaviour
{
	public GameObject debugs_node;
	public bool debugs_on;

	public virtual void OnClick()
	{
		if (!debugs_on)
		{
			debugs_on = true;
			debugs_node.SetActive(true);
		}
		else
		{
			debugs_on = false;
			debugs_node.SetActive(false);
		}
	}

	public new virtual void Main()
	{
	}

}
