// Stand-in for Control Freak (the on-screen touch controls): the controller and its touch zones as
// the Inspector sets them up. Nothing is drawn; a zone's `disableGui` says whether it would be.
using UnityEngine;

[System.Serializable]
public class TouchZone
{
	public string name = "";
	public bool disableGui;
}

public class TouchController : MonoBehaviour
{
	public TouchZone[] touchZones = new TouchZone[0];
	public TouchZone GetZone(int id) { return id >= 0 && id < touchZones.Length ? touchZones[id] : null; }
}
