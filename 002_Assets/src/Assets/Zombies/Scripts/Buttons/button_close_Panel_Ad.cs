using UnityEngine;

/// <summary>
/// Moves the ad panel off screen rather than deactivating it, and advances to the next ad.
/// </summary>
public class button_close_Panel_Ad : MonoBehaviour {

	public GameObject ad_panel;

	// everytime the button is clicked does a function
	public new void OnClick()
    {
   		
		//sets the outside of the screen	
		ad_panel.transform.localPosition= new Vector3(-2100,1400,-20);
		
		//moves to the next ad for the next time
		Stuff.selected_house_ad+=1;
		
	}
	
}
