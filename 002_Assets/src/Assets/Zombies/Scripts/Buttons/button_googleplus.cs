using UnityEngine;

public class button_googleplus : MonoBehaviour {
	
	// everytime the button is clicked does a function
	public new void OnClick()
    {
		// Unlike the like button, this overwrites entry 2 every time, then saves before opening
		// the store page.
		Stuff.mg_bin_array[2]=8645354;
		MasterSave.Save();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik.zombieobjective");
	}	

}
