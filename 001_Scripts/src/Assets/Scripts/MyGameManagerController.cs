using UnityEngine;
using UnityEngine.Advertisements;

// The game's glue to the channel's SDK: one object, kept across scenes, that the SDK's messages reach by name.
public class MyGameManagerController : MonoBehaviour
{
	public static bool isShow;
	private static MyGameManagerController instance;

	public static MyGameManagerController GetInstance()
	{
		if (instance == null)
		{
			GameObject manager = new GameObject("MyGameManagerController");
			DontDestroyOnLoad(manager);
			instance = manager.AddComponent<MyGameManagerController>();
		}
		return instance;
	}

	// The SDK's message once a rewarded video was watched to the end (UnityAds_Control.ShowVideo names it).
	public void videoReward(string message)
	{
		UnityAds_Control.HandleShowResult(ShowResult.Finished);
	}
}
