// Stand-in for Control Freak (the on-screen touch controls): the controller and its sticks and touch
// zones as the Inspector sets them up, and its first-person demo scripts that the game uses to drive the
// player (the game script on Control_Freak, the character script on Player). Nothing is drawn; a
// stick's or zone's `disableGui` says whether it would be. `CFInput` is Control Freak's Input: a button
// that no touch zone drives answers as Unity's Input does.
using UnityEngine;

/// <summary>How a touch position is given: in screen pixels, or from 0 to 1 across the zone.</summary>
public enum TouchCoordSys { Pixels, PosOne }

/// <summary>A touch zone: where it lies on the screen and its touch, as the controller reads it from the screen's
/// touches (the engine stand-in has none, so a zone is never pressed unless its touch is set).</summary>
[System.Serializable]
public class TouchZone
{
	public string name = "";
	public bool disableGui;
	public Rect screenRect;
	public bool pressed, justReleased;
	public float pressStartTime, releasedDuration;
	public Vector2 pos, dragDelta, lastDragDelta, releasedStartPos, releasedEndPos;

	public bool UniPressed() { return pressed; }
	public bool JustUniReleased() { return justReleased; }
	public float GetMultiTouchDuration() { return pressed ? Time.time - pressStartTime : 0f; }
	public Vector2 GetMultiPos() { return pos; }
	public Vector2 GetMultiDragDelta(bool sinceLastDelta = false) { return sinceLastDelta ? dragDelta - lastDragDelta : dragDelta; }
	public Vector2 GetReleasedUniStartPos(TouchCoordSys cs = TouchCoordSys.Pixels) { return InCoords(releasedStartPos, cs); }
	public Vector2 GetReleasedUniEndPos(TouchCoordSys cs = TouchCoordSys.Pixels) { return InCoords(releasedEndPos, cs); }
	public Vector2 GetReleasedUniDragVec() { return releasedEndPos - releasedStartPos; }
	/// <summary>Screens per second.</summary>
	public Vector2 GetReleasedUniDragVel()
	{
		Vector2 v = GetReleasedUniDragVec();
		return releasedDuration > 0f ? new Vector2(v.x / Screen.width, v.y / Screen.height) / releasedDuration : Vector2.zero;
	}
	Vector2 InCoords(Vector2 p, TouchCoordSys cs)
	{
		if (cs == TouchCoordSys.Pixels || screenRect.width <= 0f || screenRect.height <= 0f) return p;
		return new Vector2((p.x - screenRect.x) / screenRect.width, (p.y - screenRect.y) / screenRect.height);
	}
	/// <summary>The cell (row by row, from 0) of a horz x vert grid over the zone that a 0-1 position falls in.</summary>
	public static int GetBoxPortion(int horz, int vert, Vector2 posOne)
	{
		int x = Mathf.Clamp((int)(posOne.x * horz), 0, horz - 1), y = Mathf.Clamp((int)(posOne.y * vert), 0, vert - 1);
		return y * horz + x;
	}
}

/// <summary>A touch stick (the walk stick); drawn unless disableGui.</summary>
[System.Serializable]
public class TouchStick
{
	public string name = "";
	public bool disableGui;
}

public class TouchController : MonoBehaviour
{
	public TouchStick[] sticks = new TouchStick[0];
	public TouchZone[] touchZones = new TouchZone[0];
	public TouchStick GetStick(int id) { return id >= 0 && id < sticks.Length ? sticks[id] : null; }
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
