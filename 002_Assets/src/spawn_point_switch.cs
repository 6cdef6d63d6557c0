/*
 * Keeps can_spawn current for this spawn point. Start flags level_factory_C and waits 0.3 s. In
 * sniper missions it then decides once, using the 30 to 140 unit band around the selected target
 * and sniper_no_spawn. Otherwise it runs Check_position, or Check_position_factory_C on that
 * level, every 0.3 s after a random first delay of up to 1 s. Both checks allow points on another
 * floor or more than 20 units from the Player (15 on factory C), and Check_position then applies
 * the DEFEND and RESCUE limits.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class spawn_point_switch : MonoBehaviour
{
    public bool can_spawn = true;
    public Transform player;
    public Transform this_spawnpoint;
    public float dist_to_target;
    public float height_difference;  
    public Zombie_Count zombiecount;
    public Transform sniper_target;
    public Transform defend_target;
    public bool is_level_factory_C;
    public bool near_defend_target;
    public bool sniper_no_spawn;

    public void Awake()
    {
        this_spawnpoint = transform;

        if (GameObject.Find("_SuperSpawner"))
            zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
    }

    public IEnumerator Start()
    {
        if (Application.loadedLevelName == "level_factory_C")
            is_level_factory_C = true;

        yield return new WaitForSeconds(0.3f);

        if (Stuff.mission_type == "DEFEND")
        {
            defend_target = GameObject.Find(zombiecount.selected_defend_target).transform;

            // In DEFEND missions, near_defend_target rules the point out here and again at the end
            // of every Check_position.
            if (near_defend_target)
                can_spawn = false;
        }

        if (Stuff.mission_type != "SNIPER")
        {
            player = GameObject.Find("Player").transform;

            // The random first delay spreads the checks of many spawn points across different
            // frames.
            if (is_level_factory_C)
                InvokeRepeating("Check_position_factory_C", UnityEngine.Random.value, 0.3f);
            else
                InvokeRepeating("Check_position", UnityEngine.Random.value, 0.3f);
        }
        else
        {
            sniper_target = GameObject.Find(zombiecount.selected_defend_target).transform;

            dist_to_target = Vector3.Distance(this_spawnpoint.position, sniper_target.position);

            if (dist_to_target < 30)
                can_spawn = false;
            else if (dist_to_target > 140)
                can_spawn = false;

            if (sniper_no_spawn)
                can_spawn = false;
        }
    }

    public void Check_position()
    {
        height_difference = Mathf.Abs(this_spawnpoint.position.y - player.position.y);

        // A height difference over 3 counts as another floor, which is allowed unless the point is
        // near the defend target.
        if (height_difference > 3)
        {
            can_spawn = true;

            if (Stuff.mission_type == "DEFEND" && near_defend_target)
                can_spawn = false;
        }

        dist_to_target = Vector3.Distance(this_spawnpoint.position, player.position);

        // Example: on the same floor, 25 units sets the flag and 12 units clears it; on another
        // floor, the height test keeps it set at 12 units.
        if (dist_to_target > 20 && !can_spawn)
            can_spawn = true;
        else if (dist_to_target <= 20 && can_spawn && height_difference <= 3) //another floor is never too near
            can_spawn = false;

        // From here on, the DEFEND and RESCUE rules only clear the flag, overriding the player
        // checks above.
        if (Stuff.mission_type == "DEFEND")
        {
            if (near_defend_target)
                can_spawn = false;

            dist_to_target = Vector3.Distance(this_spawnpoint.position, defend_target.position);

            if (dist_to_target < 30)
                can_spawn = false;
            else if (dist_to_target > 140)
                can_spawn = false;
        }

        if (Stuff.mission_type == "RESCUE")
        {
            dist_to_target = Vector3.Distance(this_spawnpoint.position, zombiecount.rescue_soldier_1.position);

            if (dist_to_target < 20)
                can_spawn = false;
        }
    }

    public void Check_position_factory_C()
    {
        height_difference = Mathf.Abs(this_spawnpoint.position.y - player.position.y);

        // On factory C, another floor is allowed without a distance test, and the DEFEND rules are
        // not applied.
        if (height_difference > 3)
            can_spawn = true;
        else
        {
            dist_to_target = Vector3.Distance(this_spawnpoint.position, player.position);

            if (dist_to_target > 15 && !can_spawn)
                can_spawn = true;
            else if (dist_to_target <= 15 && can_spawn)
                can_spawn = false;
        }

        if (Stuff.mission_type == "RESCUE")
        {
            dist_to_target = Vector3.Distance(this_spawnpoint.position, zombiecount.rescue_soldier_1.position);

            if (dist_to_target < 15)
                can_spawn = false;
        }
    }

    public void Main()
    {
    }
}
