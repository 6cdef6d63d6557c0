/*
 * Each frame copies the Timer object's time_remaining into the label as ":  Ns". The label is
 * blanked once the value drops below zero.
 */
using UnityEngine;

public class timer_reader : MonoBehaviour {

	public timer timer_ref;
	public UILabel label;

	public void Start () {
		timer_ref = GameObject.Find("Timer").GetComponent<timer>();
		label = this.GetComponent<UILabel>();
	}
	public void Update(){

	if(timer_ref.time_remaining >= 0) label.text = ":  " + timer_ref.time_remaining + "s";
	else label.text = "";
	}
}
