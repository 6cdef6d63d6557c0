using UnityEngine;

/// <summary>
/// Closes the buy screen and aims the panel animation at whichever store section is open.
/// </summary>
public class button_addmoney : MonoBehaviour {

	public GameObject buy_screen;
	public UIButtonPlayAnimation_DUU panel_animation;
	public Animation store_guns;
	public Animation store_armor;
	public Animation store_equipment;
	public Animation store_boosttech;

   	public void Awake()
   	{	//call scripts and objects
		panel_animation = (UIButtonPlayAnimation_DUU)this.GetComponent(typeof(UIButtonPlayAnimation_DUU));
		}
		
	
	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("-------button_addmoney OnClick");
		
		//sets the section that needs to be closed
		string open_store = Stuff.store_name;

		
		// If Stuff.store_name matches none of these, target keeps its previous value.
		if("Panel_store_guns" == open_store){
		panel_animation.target = store_guns;
		}
		else if("Panel_store_armor" == open_store){
		panel_animation.target = store_armor;
		}
		else if("Panel_store_equipment" == open_store){
		panel_animation.target = store_equipment;
		}
		else if("Panel_store_boosttech" == open_store){
		panel_animation.target = store_boosttech;
		}
		
		//deactivate handler
   		buy_screen.SetActiveRecursively(false);
   		
		//sets the back button variable to the store
		 Stuff.back_button_set=false;
		 Stuff.store_back_button = "Panel_store";
		
	}
}
