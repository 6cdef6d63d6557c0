using UnityEngine;

public class button_housead_link : MonoBehaviour {

	
	public GameObject ad_panel;

	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("-------button_housead_link OnClick");
		// The panel is moved off screen and the ad index advanced before the link opens.
		ad_panel.transform.localPosition= new Vector3(-2100,1400,-20);
		//moves to the next ad for the next time
		Stuff.selected_house_ad+=1;

		// EnemyStrike has its own id, so it gets a separate branch. Other names are appended to
		// the shared store prefix.
		if(Stuff.housead_panel=="EnemyStrike"){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyleVik.EnemyStrike");
		}
		else{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik."+Stuff.housead_panel);
		}
	}
	
	
}
