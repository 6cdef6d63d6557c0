/*
 * Flags the video ad as started, then asks UnityAds_Control to show it.
 */
using UnityEngine;

[System.Serializable]
public class button_video_watch : MonoBehaviour
{
	public virtual void OnClick()
	{
		Debug.Log("button_video_watch OnClick");
		Stuff.video_ad_started = true;
		UnityAds_Control.ShowVideo();
	}
}
