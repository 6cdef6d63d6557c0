/*
 * Click handler with an empty OnClick; code_label is only held as a field.
 */
using UnityEngine;

public class button_promo_code : MonoBehaviour
{
	public UILabel code_label;

	public button_promo_code()
	{
	}

	public virtual void OnClick()
	{
	}
}
