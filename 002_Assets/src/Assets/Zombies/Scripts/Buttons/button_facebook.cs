using UnityEngine;

public class button_facebook : MonoBehaviour {

	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("----------------button_facebook OnClick");
		Stuff.check_facebook_status = true;
	}	

	// Use this for initialization
	void Start () {
		// The object deactivates itself at Start, so it stays hidden until something activates it
		// again.
		gameObject.SetActive(false);
	}
}
