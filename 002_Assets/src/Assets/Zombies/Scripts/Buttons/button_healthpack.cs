using UnityEngine;

public class button_healthpack : MonoBehaviour {
	
	//scripts needed and gets them
	public PlayerHealth playerhealth;
	
	//labels
	public UILabel label;
	
	public void Awake()
	{
	playerhealth = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
	label = (UILabel)transform.Find("Label").GetComponent(typeof(UILabel));
	}
	
	
	public void Start ()
	{
	label.text = string.Empty + Stuff.tech_inv[0];
	}
	
	// function used when the button is clicked
	public new void OnClick()
    {
		
		// Heals to full at once, with no delay, and only with stock while not paused.
		if((Stuff.tech_inv[0])>0 && !Stuff.paused){		
		//set players health to maximum
		playerhealth.health = playerhealth.maxHealth;
		//tech magic key count subtraction
		Stuff.tech_inv[0]= (Stuff.tech_inv[0])-1;   //how many are in the player store of key
		// Same 2869 step per item as the air strike button.
		Stuff.tech_inv_check[0]= (Stuff.tech_inv_check[0])-2869;
		Stuff.level_medkits_used+=1;
		label.text = string.Empty + Stuff.tech_inv[0];
		}
		

	}

}
