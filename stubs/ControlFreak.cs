// Stand-in for Control Freak (the on-screen touch controls): the controller and its touch zones as
// the Inspector sets them up, and its first-person demo scripts that the game uses to drive the player
// (the game script on Control_Freak, the character script on Player). Nothing is drawn; a zone's
// `disableGui` says whether it would be.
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

/// <summary>The demo's game script: reads the touch controls into the character while enabled.</summary>
public class DemoFppGameJS : MonoBehaviour { }

/// <summary>The demo's character: look sensitivity and smoothing, look angles, walk and strafe speeds.</summary>
public class DemoFppCharaJS : MonoBehaviour { public float aimSensitivity, aimSmoothingTime, aimHorz, aimVert, walkSpeed, strafeSpeed; }
