using UnityEngine;

public class button_gunempty : MonoBehaviour {

	public UILabel ammo_label;
	
	public void Start ()
	{
	ammo_label = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel));
	}
	
	// everytime the button is clicked does a function
	public virtual new void OnClick()
    {
		Debug.Log("-------button_gunempty OnClick");
		
		// The label text is compared literally. Only "0/0" or "0" plays the empty sound, so
		// changing the label format stops it.
		if(ammo_label.text=="0/0" || ammo_label.text=="0"){
		//fires audio
		this.audio.Play();
		}

	}
	
}
