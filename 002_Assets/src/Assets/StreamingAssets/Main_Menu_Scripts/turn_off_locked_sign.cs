/*
 * Each time the object is enabled, hides the four sign objects if mg_player_array[0] is at least
 * 49500. The value is not checked again while the object stays enabled.
 */
using UnityEngine;

public class turn_off_locked_sign : MonoBehaviour {

	public GameObject sign1;
	public GameObject sign2;
	public GameObject sign3;
	public GameObject sign4;

	public void OnEnable(){
		if(Stuff.mg_player_array[0] >= 49500){
		sign1.SetActiveRecursively(false);
		sign2.SetActiveRecursively(false);
		sign3.SetActiveRecursively(false);
		sign4.SetActiveRecursively(false);
	}

	}
}
