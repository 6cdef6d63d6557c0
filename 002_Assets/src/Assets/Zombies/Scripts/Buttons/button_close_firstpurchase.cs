using UnityEngine;

public class button_close_firstpurchase : MonoBehaviour {

	public GameObject firstpurchase_panel;

	// everytime the button is clicked does a function
	public new void OnClick()
    {
	
		// Only y changes, to 1400, which moves the panel off screen. x and z are kept.
		firstpurchase_panel.transform.localPosition = new Vector3(firstpurchase_panel.transform.localPosition.x,1400,firstpurchase_panel.transform.localPosition.z);
	
	}
	
}
