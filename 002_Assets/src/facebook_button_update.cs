/*
 * When mg_bin_array[2] holds any of the three listed values, switches the Facebook panel to a
 * thank-you state: the button reads "Facebook", the description shows FACEBOOK_THANKS, and the
 * money sprite is hidden. Start applies this once, then FreqInvoke repeats it every 0.2 seconds
 * and also sets english_font.
 */
using System;
using UnityEngine;

[Serializable]
public class facebook_button_update : MonoBehaviour
{
	public UILabel facebook_panel_buttontext;
	public UILabel facebook_panel_descriptext;
	public GameObject facebook_panel_moneysprite;
	public UIFont english_font;

	public new virtual void Start()
	{
		InitFreePanel();
		// The method is invoked by its name as a string, so renaming FreqInvoke means changing
		// this string too.
		InvokeRepeating("FreqInvoke", 0, 0.2f);
	}

	public new virtual void InitFreePanel()
	{
		if (Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel_buttontext.text = "Facebook";
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}

	public new virtual void FreqInvoke()
	{
		if (Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel_buttontext.font = english_font;
			facebook_panel_buttontext.text = "Facebook";
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}

	public new virtual void Main()
	{
	}

}
