/*
 * Decides whether this spawn point may be used, based on the mission type in Stuff. After a 0.1 s
 * wait, sniper missions allow the point only at 30 to 70 units from the selected target. Other
 * missions run Check_position once. That check wants 15 to 70 units from the Player, plus 20 to 70
 * from the defend target in DEFEND missions, or 20 to 80 from the first rescue soldier in RESCUE
 * missions.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class spawn_point_random_position : MonoBehaviour
{
    public bool can_spawn = true;
    public Transform player;
    public Transform this_spawnpoint;
    public float dist_to_target;
    public Zombie_Count zombiecount;
    public Transform sniper_target;
    public Transform defend_target;

    public void Awake()
    {
        this_spawnpoint = transform;

        if (GameObject.Find("_SuperSpawner"))
            zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
    }

    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);

        if (Stuff.mission_type == "DEFEND")
            defend_target = GameObject.Find(zombiecount.selected_defend_target).transform;

        if (Stuff.mission_type != "SNIPER")
        {
            player = GameObject.Find("Player").transform;
            // Check_position runs only once here, so the result is fixed after that first
            // evaluation.
            StartCoroutine(Check_position());
        }
        else
        {
            sniper_target = GameObject.Find(zombiecount.selected_defend_target).transform;

            dist_to_target = Vector3.Distance(this_spawnpoint.position, sniper_target.position);

            if (dist_to_target < 30)
                can_spawn = false;
            else if (dist_to_target > 70)
                can_spawn = false;
        }
    }

    public IEnumerator Check_position()
    {
        dist_to_target = Vector3.Distance(this_spawnpoint.position, player.position);

        // Example: at 40 units the flag is set; at 10 or 90 units it is cleared.
        if (dist_to_target <= 70 && dist_to_target > 15 && !can_spawn)
            can_spawn = true;
        else if (dist_to_target <= 15 && can_spawn)
            can_spawn = false;
        else if (dist_to_target > 70 && can_spawn)
            can_spawn = false;

        // The DEFEND and RESCUE checks can only clear can_spawn, so a point already rejected by
        // the player distance stays rejected.
        if (Stuff.mission_type == "DEFEND")
        {
            dist_to_target = Vector3.Distance(this_spawnpoint.position, defend_target.position);

            if (dist_to_target < 20)
                can_spawn = false;
            else if (dist_to_target > 70)
                can_spawn = false;
        }

        if (Stuff.mission_type == "RESCUE")
        {
            yield return new WaitForSeconds(0.05f); //done before spawnpoints_setup_randomposition reads can_spawn at 0.2 s

            dist_to_target = Vector3.Distance(this_spawnpoint.position, zombiecount.rescue_soldier_1.position);

            if (dist_to_target < 20)
                can_spawn = false;
            else if (dist_to_target > 80)
                can_spawn = false;
        }
    }

    public void Main()
    {
    }
}
