// Stand-in for the channel's ad manager `GGManager`: it logs each call and shows no ad.
using UnityEngine;

public class GGManager
{
	public static void Log(string message) { Debug.Log("GGManager: " + message); }
	public static void getwudian() { Log("getwudian"); }
	public static void showAD(int type) { Log("showAD " + type); }
	public static void showAD(AdType type) { Log("showAD " + type); }
	public static void hidebanner() { Log("hidebanner"); }
}

public enum AdType { Game }
