// Stand-in for Unity Ads (`UnityEngine.Advertisements`): an absent ad service. Showing an ad is
// logged and nothing is shown, so no result ever comes back from it.
namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public static class Advertisement
	{
		public static void Show(string zoneId) { Debug.Log("Advertisement: Show " + zoneId); }
	}
}
