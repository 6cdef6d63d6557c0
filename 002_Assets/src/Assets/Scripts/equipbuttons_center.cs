using UnityEngine;

[System.Serializable]
public class equipbuttons_center : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    // The four checks cover every combination of slots 2 and 3 matching their marker strings,
	    // so exactly one branch sets the position. Each matching slot shifts the buttons 60 left:
	    // 0, -60 or -120.
	    if(Stuff.locked_slots[2] != "uiy564fg" && Stuff.locked_slots[3] != "mb325cww"){ //all good
			transform.localPosition = new Vector3(0,0,0); //hands only
		}
		
		if(Stuff.locked_slots[2] == "uiy564fg" && Stuff.locked_slots[3] != "mb325cww"){ //slot1 locked, slot2 unlocked
			transform.localPosition = new Vector3(-60, 0, 0); //hands + q key, vertical
		}
		
		if(Stuff.locked_slots[2] != "uiy564fg" && Stuff.locked_slots[3] == "mb325cww"){ //slot1 unlocked, slot2 locked
			transform.localPosition = new Vector3(-60,0, 0); // hands + w key
		}
		
		if(Stuff.locked_slots[2] == "uiy564fg" && Stuff.locked_slots[3] == "mb325cww"){ //slot1 and 2 locked
			transform.localPosition = new Vector3(-120, 0, 0); //hands + q key + w key
		}
	
	}
}
