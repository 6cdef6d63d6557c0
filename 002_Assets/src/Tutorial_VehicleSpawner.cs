/*
 * Spawns the tank prefab on a single ground path once Tutorial_Control sets tank_go. It uses the
 * same on-screen, total-spawn, mission and cap checks as the sniper spawner, and on a spawn it
 * raises a radio alert through Stuff.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_VehicleSpawner : MonoBehaviour
{
    public GameObject enemy;
    private GameObject enemy_spawned;
    public string path_name;
    public Transform spawn_point;

    public int enemy_amount = 0;
    public float time_wait = 7;
    public float time_wait_count;

    public Tutorial_Control control;
    public bool empty = false;
    public int vehicle_spawn = 0;
    public int vehicle_spawn_max;
    public bool can_play_audio = true;

    /// <summary>
    /// Tutorial_Control must be on the same GameObject.
    /// </summary>
    public virtual void Awake()=>control=(Tutorial_Control)GetComponent(typeof(Tutorial_Control));

    public virtual void Start(){
        path_name="ruined_city_path_ground_1";

        if (Stuff.clear_type=="VEHICLE")vehicle_spawn_max=Stuff.clear_total;else vehicle_spawn_max=100;

        vehicle_spawn=0;
    }

    public virtual void Update(){
        if(enemy_amount<Stuff.vehicles_onscreen && time_wait_count<=0 && Stuff.total_enemy_spawns<Stuff.total_enemies && control.tank_go &&!Stuff.mission_complete && vehicle_spawn<vehicle_spawn_max){
            System.GC.Collect();
            time_wait_count = time_wait;

            // Raises the tanks approach alert only when the radio is free and this spawner is
            // armed. It then disarms until RadioAlert runs.
            if(!Stuff.radio_busy && can_play_audio){
                Stuff.enemy_approaching=true;
                Stuff.approach_type="tanks";
                can_play_audio=false;
            }

            enemy_spawned=(GameObject)Instantiate(enemy,spawn_point.position,spawn_point.rotation);
            ((tank_control)enemy_spawned.GetComponent(typeof(tank_control))).path_name=path_name;
            enemy_amount++;
            Stuff.total_enemy_spawns++;
            vehicle_spawn++;
        }
        else if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty){
            empty=true;
        }
        else if (enemy_amount==Stuff.vehicles_onscreen){
            RadioAlert();
        }
        else
        {
            time_wait_count=Mathf.Max(0,time_wait_count-Time.deltaTime);
        }
    }

    public virtual void RadioAlert()=>can_play_audio=true;
}
