/*
 * Hides its own GameObject and all its children on start.
 */
using UnityEngine;

public class mission_button_turn_off : MonoBehaviour{

public void Start(){
this.gameObject.SetActiveRecursively(false);
}

}
