/*
 * Hides its own object on Start and, when clicked while the mission helper is inactive, runs the
 * helper video's Helper_Clicked coroutine.
 */
using UnityEngine;

[System.Serializable]
public class button_missionhelper : MonoBehaviour
{
	public mission_helper_video missionhelper;
	
	public virtual void OnClick()
	{
		UnityEngine.Debug.Log("-------button_missionhelper OnClick");
		if (!Stuff.mission_helper_active) StartCoroutine(missionhelper.Helper_Clicked());
	}
	
	public virtual void Main() { }
	
	void Start()
	{
		GGManager.Log("隐藏视频按钮");
		gameObject.SetActive(false);
	}
}
