// Stand-in for the FPS kit's classes that the game's scripts name (the player's weapons, input and
// effects are not in this code): only the members the scripts call.
using UnityEngine;

public class HitBox : MonoBehaviour { }
