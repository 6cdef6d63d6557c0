/*
 * Writes slot 1 of Stuff.tech_inv into this object's UILabel once, at start.
 */
using UnityEngine;

public class button_airstrike_labal_start : MonoBehaviour {
	
	//labels
	public UILabel text;

	public void Awake()
	{
	text = (UILabel)GetComponent(typeof(UILabel));
	}
	
	public void Start ()
	{
	text.text = "" + Stuff.tech_inv[1];
	}
	
}
