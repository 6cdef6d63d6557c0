using UnityEngine;

public class button_facebook_like : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.SetActive(false);
	}
	
	
	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("button_facebook_like OnClick");
		
		// Entry 2 is overwritten only when it holds none of these three values, so those states
		// are kept.
		if(Stuff.mg_bin_array[2]!=4362631 && Stuff.mg_bin_array[2]!=8645354 && Stuff.mg_bin_array[2]!=4362622){ 
		Stuff.mg_bin_array[2]=6527314;
		}
		
		// Saved before the external page opens.
		MasterSave.Save();
		Application.OpenURL("http://www.facebook.com/ZombieObjective");
	}	

}
