using UnityEngine;

// The sniper spawner that a sniper reports to when it dies: the spawner that sends snipers along their paths frees the path and counts one less.
[System.Serializable]
public class SniperSpawner_script : Tutorial_SniperSpawner
{
}
