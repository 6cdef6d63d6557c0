/*
 * Declares fields for an infantry spawner: enemy prefabs, a spawn point, spawn and wave wait
 * times, colour options and a Tutorial_Control link. It has no methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_InfantrySpawner : MonoBehaviour
{
    public GameObject[] enemy = new GameObject[3];
    public Transform spawn_point;
    public GameObject last_enemy;
    private GameObject enemy_spawned;

    public Color32 spawn_color = new Color32(0,0,0,1);
    public bool spawn_color_shadow;
    public int enemy_amount;
    private int enemy_select;

    public float time_wait = 4;
    public float time_wait_count;

    public Tutorial_Control control;
    public bool empty = false;
    public float wave_wait_time = 4;
    public bool can_play_audio = true;
}
