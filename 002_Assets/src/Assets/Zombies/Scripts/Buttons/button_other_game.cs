/*
 * On click, unbinds the GoogleIAB service, calls Application.Quit, then opens a Google Play store
 * page whose app id is built from Stuff.housead_exit; the EnemyStrike value gets its own fixed id
 * with different casing.
 */
using UnityEngine;

public class button_other_game : MonoBehaviour {

	// everytime the button is clicked does a function
	public new void OnClick()
    {
		GoogleIAB.unbindService();
		Application.Quit();
		if(Stuff.housead_exit=="EnemyStrike"){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyleVik.EnemyStrike");
		}
		else{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik."+Stuff.housead_exit);
		}
	}
	

}
