using UnityEngine;

// A zombie dog's state on its prefab root, as its attack and the hologram set and read it (its AI is not in this code);
// it takes damage and dies as a zombie does.
[System.Serializable]
public class Zombie_Dog_Brain : Zombie_Brain
{
}
