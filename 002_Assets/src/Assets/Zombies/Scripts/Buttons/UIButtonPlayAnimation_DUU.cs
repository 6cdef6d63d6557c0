using UnityEngine;

// The game's copy of NGUI's UIButtonPlayAnimation: the animation its button plays (button_addmoney points it at the store section to close).
public class UIButtonPlayAnimation_DUU : MonoBehaviour {

	public Animation target;

	public virtual void OnClick()
	{
		if (target) target.Play();
	}
}
