using UnityEngine;

[System.Serializable]
public class get_screen_info : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
