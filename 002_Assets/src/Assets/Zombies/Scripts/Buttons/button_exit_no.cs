using UnityEngine;

public class button_exit_no : MonoBehaviour {
 
	public new void OnClick()
    {
		// This only sets the flag; the menu itself is not touched here.
		Stuff.exit_menu_off = true;		//sets the variable to true
   	}
	

}
