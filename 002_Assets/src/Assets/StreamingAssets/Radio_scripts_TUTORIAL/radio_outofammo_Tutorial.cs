/*
 * Polls the ammo label and, when it reads empty, either auto-presses the buy-ammo button or sets
 * Stuff.out_of_ammo and plays a limited click sound.
 */
using UnityEngine;
using System.Collections;

public class radio_outofammo_Tutorial : MonoBehaviour {

	public UILabel label;
	public int click_played_count = 0;
	public UIButtonScale buyammo_scale;
	public buy_ammo_ingame_Tutorial buyammo_script;

	public void Start () {
		label = this.GetComponent<UILabel>();
		// The first check comes 4 seconds after Start, then every 0.25 s.
		InvokeRepeating("CheckAmmo",4,0.25f);
	}
	public void CheckAmmo(){
		if(label.text == "0/0" || label.text == "0"){
		if(Stuff.auto_buyammo){
		buyammo_scale.OnPress(true);
		buyammo_script.FindWeaponID();
		// The button is released 0.2 s later. While the label stays empty, this repeats on every
		// 0.25 s tick.
		StartCoroutine(Reset_Scale());
		}
		else
		{
		Stuff.out_of_ammo = true;
			// The click plays at most 4 times while the label stays empty. The counter resets once
			// the label shows ammo again.
			if(click_played_count < 4){
			this.audio.Play();
			click_played_count++;}
		}
		}
		else
		{
		Stuff.out_of_ammo = false;
		click_played_count = 0;
		}
	}
	public IEnumerator Reset_Scale(){
	yield return new WaitForSeconds(0.2f);
	buyammo_scale.OnPress(false);
	}
}
