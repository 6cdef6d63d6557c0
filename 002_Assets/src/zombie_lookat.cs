/*
 * For puker zombies only, turns this pointer each frame toward the Player, or toward the red car
 * in sniper missions, and writes its local yaw into Zombie_Brain.pointer_rotation_y.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class zombie_lookat : MonoBehaviour
{
    public Transform player;
    public Transform redcar;
    public Zombie_Brain zombie_brain;
    public Transform this_pointer;
        
    public void Start()
    {
        // Only one target is looked up, matching the branch that Update takes for the same mission
        // type.
        if (Stuff.mission_type != "SNIPER")
            player = GameObject.Find("Player").transform;
        else
            redcar = GameObject.Find("red_car(Clone)").transform;

        zombie_brain = transform.root.GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
        this_pointer = transform;
    }

    public void Update()
    {
        if (zombie_brain.is_puker)
        {
            if (Stuff.mission_type != "SNIPER")
                this_pointer.LookAt(player);
            else
                this_pointer.LookAt(redcar);

            zombie_brain.pointer_rotation_y = this_pointer.localEulerAngles.y;
        }
    }

    public void Main()
    {
    }
}
