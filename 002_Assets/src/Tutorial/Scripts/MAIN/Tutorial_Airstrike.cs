using UnityEngine;

// The tutorial's air strike, called in when the player presses the air-strike button.
[System.Serializable]
public class Tutorial_Airstrike : MonoBehaviour
{
	public bool airstrike;
}
