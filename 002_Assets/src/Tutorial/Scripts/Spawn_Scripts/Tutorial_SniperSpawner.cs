/*
 * Spawns the sniper prefab at one of three spawn points once Tutorial_Control sets sniper_go. Each
 * spawn is limited by the on-screen sniper count, the shared Stuff spawn total, mission completion
 * and a per-spawner cap. A cooldown timer spaces the spawns, and each spawn marks its path as
 * occupied.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_SniperSpawner : MonoBehaviour
{
    public GameObject enemy;
    private GameObject enemy_spawned;
    private int path_select;

    public string[] path_name = new string[3];
    public bool[] path_occupied = new bool[3];
    public Transform[] spawn_point = new Transform[3];

    public int enemy_amount = 0;
    public float time_wait = 7;
    public float time_wait_count;

    public Tutorial_Control control;
    public bool empty = false;
    public int sniper_spawn = 0;
    public int sniper_spawn_max;

    public virtual void Awake()
    {
        // GetComponent searches this GameObject only, so Tutorial_Control must sit on the same
        // object.
        control = (Tutorial_Control) GetComponent(typeof(Tutorial_Control));
        time_wait_count = time_wait;
    }

    public virtual void Start()
    {
        path_name[0] = "ruined_city_path_sniper_2";
        path_name[1] = "ruined_city_path_sniper_2";
        path_name[2] = "ruined_city_path_sniper_2";

        // The cap is Stuff.clear_total when the clear type is SNIPER, and 100 otherwise.
        if (Stuff.clear_type == "SNIPER")
            sniper_spawn_max = Stuff.clear_total;
        else
            sniper_spawn_max = 100;
        sniper_spawn = 0;
    }

    public virtual void Update()
    {
        var path_free = true;

        if (enemy_amount < Stuff.snipers_onscreen && time_wait_count <= 0
            && Stuff.total_enemy_spawns < Stuff.total_enemies && control.sniper_go
            && !Stuff.mission_complete && sniper_spawn < sniper_spawn_max)
        {
            System.GC.Collect();
            time_wait_count = time_wait;
            // Keeps drawing a random index until it finds a path not marked occupied.
            while (true)
            {
                path_select = Random.Range(0, path_name.Length);
                if (path_occupied[path_select] != path_free)
                {
                    break;
                }
            }
            enemy_spawned = (GameObject) Instantiate(enemy, spawn_point[path_select].position, Quaternion.identity);
            ((sniper_control) enemy_spawned.GetComponent(typeof(sniper_control))).path_name = path_name[path_select];
            ((sniper_control) enemy_spawned.GetComponent(typeof(sniper_control))).path_ID = path_select;
            path_occupied[path_select] = true;
            enemy_amount++;
            Stuff.total_enemy_spawns++;
            sniper_spawn++;
        } else if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty) {
            empty = true;
        } else if (enemy_amount == Stuff.snipers_onscreen) {
            time_wait_count = time_wait;
        } else {
            // Counts down, clamped at 0.
            time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
        }
    }
}
