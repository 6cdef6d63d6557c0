using UnityEngine;

public class button_missionend_share : MonoBehaviour {

	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("-------button_missionend_share OnClick");
		// This only sets the flag; no sharing happens in this class.
		Stuff.share_screenshot_missionend = true;
	}
}
