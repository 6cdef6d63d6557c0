using UnityEngine;

public class button_moregames_playhaven : MonoBehaviour {

	// everytime the button is clicked does a function
	public new void OnClick()
    {
	}
}
