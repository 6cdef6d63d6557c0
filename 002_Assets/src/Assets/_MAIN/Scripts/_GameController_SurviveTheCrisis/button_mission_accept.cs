/*
 * Loads the mission_preloader scene once the mission is accepted.
 */
using UnityEngine;

[System.Serializable]
public class button_mission_accept : MonoBehaviour
{
	public virtual void OnClick()
	{
		Debug.Log("button_mission_accept OnClick");
		Application.LoadLevel("mission_preloader");
	}
}
