// Stand-in for the Waypoint asset (an on-screen marker that points the player at its object): how the
// marker is shown, as the scripts set it; nothing is drawn.
using UnityEngine;

public class Waypoint : MonoBehaviour
{
	public enum Display { Off, FullTime, None, AlwaysIfNotOnScreen }
	public Display DisplayStyle;
}
