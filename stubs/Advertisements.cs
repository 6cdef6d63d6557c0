// Stand-in for Unity Ads (`UnityEngine.Advertisements`): the ad service is absent, so `Show` only logs
// the call and no ad is shown; nothing answers with a `ShowResult`.
namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public static class Advertisement
	{
		public static void Show(string zoneId) { Debug.Log("Advertisement.Show " + zoneId); }
	}
}
