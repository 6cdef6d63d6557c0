/*
 * Labels a store pack button with the buy text, and switches it to the owned look when the pack's
 * Stuff.equip slot holds 10. The button's GameObject name, "Buy_pack_a" to "Buy_pack_j", selects
 * slots 60 to 69 in order.
 */
using UnityEngine;

[System.Serializable]
public class button_buypack_owned : MonoBehaviour
{

	public UISlicedSprite background;
	public UILabel label;
	
	/// <summary>
	/// Children named "Background" and "Label" must exist; Start and Owned both use them.
	/// </summary>
	public virtual void Awake()
	{
		background = (UISlicedSprite)transform.Find("Background").GetComponent("UISlicedSprite");
		label = (UILabel)transform.Find("Label").GetComponent("UILabel");
	}
	
	public virtual void Start()
	{
		label.text = Language.Get("STORE_BUY");
		CheckForOwned();
	}
	
	public virtual void CheckForOwned()
	{
		// Any other name leaves the buy text and sprite as they are. The check runs once from
		// Start, so a purchase made while the button is shown is not reflected here.
		string _switch230 = name;
		switch (_switch230)
		{
			case "Buy_pack_a":
			{
				if (Stuff.equip[60] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_b":
			{
				if (Stuff.equip[61] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_c":
			{
				if (Stuff.equip[62] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_d":
			{
				if (Stuff.equip[63] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_e":
			{
				if (Stuff.equip[64] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_f":
			{
				if (Stuff.equip[65] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_g":
			{
				if (Stuff.equip[66] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_h":
			{
				if (Stuff.equip[67] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_i":
			{
				if (Stuff.equip[68] == 10)
				{
					Owned();
				}
				break;
			}
			case "Buy_pack_j":
			{
				if (Stuff.equip[69] == 10)
				{
					Owned();
				}
				break;
			}
		}
		return;
	}
	
	/// <summary>
	/// Swaps the sprite, resets the tint to opaque white and replaces the text. It overwrites the
	/// buy label set in Start, so it must run after it.
	/// </summary>
	public virtual void Owned()
	{
		background.spriteName = "Square_Toggle_1_downOver";
		background.color = new Color32(255, 255, 255, 255);
		label.text = Language.Get("STORE_OWNED");
		return;
	}
	public virtual void Main()
	{
	}
	
}
