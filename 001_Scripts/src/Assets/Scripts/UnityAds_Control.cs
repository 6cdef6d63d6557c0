/*
 * Keeps this controller alive across scene loads, sets both video-ready flags in the shared Stuff
 * state every 0.3 seconds, and starts videos through an Android Java bridge or the Unity
 * Advertisement API. HandleShowResult clears ad_showing on any result and only rewards a finished
 * ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_Control : MonoBehaviour
{
  
	private void Awake()
	{
		DontDestroyOnLoad(this);
		CheckUnityAds();
	}
	

	void CheckUnityAds()
	{
		
	}



	void Start () 
	{
		// The method is found by name, so renaming CheckforVideo stops the polling without an
		// error.
		InvokeRepeating("CheckforVideo",0.3f,0.3f);
	}



	void CheckforVideo()
	{
		Stuff.is_videoAd_ready = true;
		Stuff.is_videoAd_intsl_ready = true;
	}


	
	
	
	public static void ShowVideo()
	{
		Debug.Log("UnityAds_Control ShowVideo ");
			
		AndroidJavaObject videoLoader = new AndroidJavaClass("org.roid.m4399.media.VideoLoader");
		videoLoader.SetStatic("rewardObject", "MyGameManagerController");
		videoLoader.SetStatic("rewardFunction", "videoReward");
		videoLoader.SetStatic("rewardId", "");

		AndroidJavaObject videoLoaderBridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
		videoLoaderBridge.CallStatic("mediaLoadVideo");
		
	}
	
	
	
	public static void ShowVideo_Intsl()
	{
			
		Debug.Log("UnityAds_Control ShowVideo_Intsl ");

		Advertisement.Show("defaultZone");
		
	}




	public static void HandleShowResult (ShowResult result) {
	
		if (result != ShowResult.Finished) { Stuff.ad_showing = false; Debug.Log("The ad was not watched to the end: " + result); return; }
		Debug.Log("The ad was successfully shown.");
		Stuff.ad_showing = false;
		
		// Revive is checked first; unlike video_mission_helper, video_revive stays set here, and
		// any other finished ad sets vungle_step to 2.
		if(Stuff.video_revive)
		{
			Stuff.vungle_step = 0;
			Stuff.revive_player = true;
			Stuff.video_revive_watched = true;
		}
		else if(Stuff.video_mission_helper)
		{
			Stuff.video_mission_helper = false;
			Stuff.vungle_step = 0;
			Stuff.mission_helper_active = true;
		}
		else
		Stuff.vungle_step = 2;

	}


}
