using UnityEngine;

// The mission's counters and shared state on `_SuperSpawner` (here only what the settings read and write).
[System.Serializable]
public class Zombie_Count : MonoBehaviour {
	public bool autofire_on;
}
