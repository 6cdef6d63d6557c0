using UnityEngine;

public class button_exit : MonoBehaviour {
	
	
   	public void Start()
   	{
   		// Clearing the flag at Start keeps an earlier press from carrying into this scene.
   		Stuff.exitbutton_pushed = false;	//sets variable to false
	}
	
	public new void OnClick()
    {
		GoogleIAB.unbindService();
		Stuff.exitbutton_pushed = true;		//sets the variable to true
   	}
	

}
