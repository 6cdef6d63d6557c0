// Stand-in for Control Freak (the on-screen touch controls): the controller and its touch zones as
// the Inspector sets them up, and its first-person demo scripts that the game uses to drive the player
// (the game script on Control_Freak, the character script on Player). Nothing is drawn; a zone's
// `disableGui` says whether it would be. `CFInput` is Control Freak's Input: a button that no touch
// zone drives answers as Unity's Input does.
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

/// <summary>Control Freak's replacement for Input, as the FPS kit's keys read their buttons.</summary>
public static class CFInput
{
	public static bool GetButton(string name) { return Input.GetButton(name); }
	public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
	public static bool GetButtonUp(string name) { return Input.GetButtonUp(name); }
}
