using UnityEngine;
using System.Collections;

public class button_airstrike : MonoBehaviour {

	//scripts needed and gets them
	public level_INIT levelInit;
	
	//labels
	public UILabel label;
	
	public void Awake()
	{
	levelInit = (level_INIT)GameObject.Find("INIT").GetComponent(typeof(level_INIT));
	label = (UILabel)transform.Find("Label").GetComponent(typeof(UILabel));
	}
	
	
	public void Start ()
	{
	label.text = string.Empty + Stuff.tech_inv[1];
	}
	
	// function used when the button is clicked
	public new IEnumerator OnClick()
    {
		
		if((Stuff.tech_inv[1])>0 && !Stuff.paused){		
			//tech magic key count subtraction, before the wait: a second tap meanwhile finds it used
			Stuff.tech_inv[1]= (Stuff.tech_inv[1])-1;   //how many are in the player store of key
			// tech_inv_check drops by 2869 for each item taken from tech_inv. The healthpack
			// button uses the same step.
			Stuff.tech_inv_check[1]= (Stuff.tech_inv_check[1])-2869;
		this.audio.Play();
		// The strike starts only after the one-second wait. The pause flag is checked just once,
		// before it.
		yield return new WaitForSeconds(1);
		
			//count resets for missles
			levelInit.missle_run_count=0;
			levelInit.airstrike = true;
			Stuff.level_airstrikes_used+=1;
			// The count label is refreshed only after the wait.
			label.text = string.Empty + Stuff.tech_inv[1];
		
		}
		

	}

}
