/*
 * Makes a zombie shoot fireballs at the player's weapon camera. Each frame, this pointer aims at
 * the camera. While the root Animator's base layer is in one of three attack states and
 * Zombie_Brain says the player is alive, a fireball is spawned and pushed forward, at most once
 * per time_wait seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class zombie_fire_shoot : MonoBehaviour
{
    public Transform player;
    public Transform this_pointer;
    public Zombie_Brain zombie_brain;
    public Animator meca_animator;

    public int attackState_0 = Animator.StringToHash("Base Layer.Attack_A_0");
    public int attackState_1 = Animator.StringToHash("Base Layer.Attack_A_1");
    public int attackState_2 = Animator.StringToHash("Base Layer.mutant_swipe_running");      

    public GameObject fireball;

    public float time_wait = 0.1f;
    public float time_wait_count;
    public float bullet_speed = 300;

    public Transform shootfrom;
    public Transform rotatefrom;

    public void Start()
    {
        player = GameObject.Find("Player/Weapon Camera").transform;   
        this_pointer = transform;
        zombie_brain = transform.root.GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
        meca_animator = transform.root.GetComponent(typeof(Animator)) as Animator;
    }

    public void Update()
    {
        this_pointer.LookAt(player);

        // The hashes come from full-path state names, so renaming a state or the layer in the
        // Animator stops these matches.
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == this.attackState_0 ||
            meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == this.attackState_1 ||
            meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == this.attackState_2)
        {
            if (time_wait_count <= 0 && !zombie_brain.player_is_dead)
            {
                GameObject fb = (GameObject)Instantiate(fireball, transform.position, transform.rotation);

                // These calls change a global Physics setting that stays in effect after this
                // object is gone.
                Physics.IgnoreLayerCollision(12, 14, true);
                Physics.IgnoreLayerCollision(12, 12, true);

                fb.rigidbody.AddForce(transform.forward * bullet_speed);

                time_wait_count = time_wait;
                // Returning skips the countdown, so after a shot the full time_wait is counted
                // down starting from the next frame.
                return;
            }
        }

        time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
    }

    public void Main()
    {
    }
}
