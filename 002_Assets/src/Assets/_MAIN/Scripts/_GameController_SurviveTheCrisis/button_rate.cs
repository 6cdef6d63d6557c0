/*
 * On click, logs a line, sets Stuff.ad_shown and opens the game's store page URL.
 */
using UnityEngine;

public class button_rate : MonoBehaviour
{
	public button_rate()
	{
	}

	public virtual void OnClick()
	{
		Debug.Log("-------button_rate OnClick :");
		Stuff.ad_shown = true;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik.zombieobjective");
	}
}
