/*
 * Drives the WalkCam animation from the root CharacterController's speed. Above 0.5 it starts the
 * clip if it is not already playing, and below 0.5 it stops it. Once level_INIT reports times_up,
 * it stops the clip every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class play_walk_anim : MonoBehaviour
{
    public CharacterController controller;
    public level_INIT init;

    public void Start()
    {
        controller = transform.root.GetComponent(typeof(CharacterController)) as CharacterController;
        init = GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
    }

    public void Update()
    {
        if (!init.times_up)
        {
            if (controller.velocity.magnitude > 0.5f && !animation.IsPlaying("WalkCam"))
                animation.Play("WalkCam");
            else if (controller.velocity.magnitude < 0.5f)
                animation.Stop("WalkCam");
        }
        else
            animation.Stop("WalkCam");
    }

    public void Main()
    {
    }
}
