using UnityEngine;

public class button_achievement_share : MonoBehaviour {

	
	// everytime the button is clicked does a function
	public new void OnClick()
    {
	// This only sets the flag; no sharing happens in this class.
	Stuff.share_screenshot_achievement = true;
	}	

}
