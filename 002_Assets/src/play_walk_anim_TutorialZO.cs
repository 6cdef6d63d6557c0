/*
 * Plays WalkCam while the root CharacterController moves faster than 0.5 and stops it below 0.5. A
 * speed of exactly 0.5 leaves the clip as it is, and no level timer is checked.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class play_walk_anim_TutorialZO : MonoBehaviour
{
    public CharacterController controller;

    public void Start()
    {
        controller = transform.root.GetComponent(typeof(CharacterController)) as CharacterController;
    }

    public void Update()
    {
        if (controller.velocity.magnitude > 0.5f && !animation.IsPlaying("WalkCam"))
            animation.Play("WalkCam");
        else if (controller.velocity.magnitude < 0.5f)
            animation.Stop("WalkCam");
    }

    public void Main()
    {
    }
}
