// Stand-in for the Google Play plug-ins: in-app billing (`GoogleIAB`) and games services
// (`GoogleGPGS`). An absent service: each call is logged; nobody is signed in, nothing is paid.
using UnityEngine;

public class GoogleIAB
{
	public static void unbindService() { Debug.Log("GoogleIAB: unbindService"); }
}

public class GoogleGPGS
{
	static readonly GoogleGPGS instance = new GoogleGPGS();
	public static GoogleGPGS Instance() { return instance; }
	public void SubmitScore(string leaderboardId, long score) { Debug.Log("GoogleGPGS: SubmitScore " + leaderboardId + " " + score); }
}
