// Stand-in for the FPS kit's classes that the game's scripts name (the player's weapons, input and
// effects are not in this code), and for the standard assets' first-person motor (CharacterMotor) that
// the player carries beside it: only the members the scripts call.
using UnityEngine;

public class HitBox : MonoBehaviour { }

/// <summary>The death effect on the player's camera: `dead` while the player lies dead.</summary>
public class DeathEffects : MonoBehaviour { public bool dead; }

/// <summary>A gun under the weapon camera's GunMotion: rounds in the magazine and rounds in reserve.</summary>
public class GunScript : MonoBehaviour { public int ammoLeft, clips; }

/// <summary>The guns the player carries (on the weapon camera), the one in hand, and whether they are frozen (player dead).</summary>
public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weapons = new GameObject[2];
	public int selectedWeapon;
	public bool frozen;
	public void Freeze() { frozen = true; }
	public void UnFreeze() { frozen = false; }
}

/// <summary>One input of the kit's input manager, by id ("Fire1", "Reload"): held, pressed and released this frame.</summary>
public class InputItem : MonoBehaviour { public string id = ""; public bool got, down, up; }

/// <summary>A drag input of the kit's input manager (look X/Y): how far the view turns for a drag.</summary>
public class Drag : MonoBehaviour { public float sensitivity = 1f; }

/// <summary>The kit's hit points for an enemy that weapons damage.</summary>
public class EnemyDamageReceiver : MonoBehaviour { public float hitPoints; }

/// <summary>The standard assets' first-person motor on Player (desktop controls): its top walking speeds (Unity's defaults).</summary>
public class CharacterMotor : MonoBehaviour { public CharacterMotorMovement movement = new CharacterMotorMovement(); }

[System.Serializable]
public class CharacterMotorMovement { public float maxForwardSpeed = 10f, maxSidewaysSpeed = 10f, maxBackwardsSpeed = 10f; }
