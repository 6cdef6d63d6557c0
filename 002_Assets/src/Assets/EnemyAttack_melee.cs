/*
 * Acts as one hand's damage trigger for an Animator-driven zombie. The collider is on only while
 * the base layer is in an attack state assigned to this hand: Attack_A_0 for the right hand, and
 * Attack_A_1 or the running swipe for the left. On contact with a player, defend target or hurt
 * soldier, it sends a two-element array through "ApplyDamagetoPlayer" and plays a pitched hit
 * sound. For the player it also writes a knockback force to the ImpactReceiver and sends
 * "AddImpact". In DEFEND and SNIPER missions, the defend-target prefab and sound are copied from
 * the shared Zombie_Count. Update also turns the collider off when the mission is complete or the
 * player is dead.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class EnemyAttack_melee : MonoBehaviour
{
    public PlayerHealth playerhealth;

    public AudioClip playerhit_sound;

    /// <summary>
    /// Chooses which attack states count for this hand; set per hand object.
    /// </summary>
    public bool is_right_hand;

    public Animator meca_animator;

    public int attackState_0;

    public int attackState_1;

    public int running_swipe;

    public object[] sendArray;

    public Transform player_location;

    public ImpactReceiver player_impact_receiver;

    public Vector3 dir;

    public Zombie_Count zombiecount;

    public GameObject defend_damage_prefab;

    public AudioClip defendtarget_hit_sound;

    public Zombie_Brain zombie_brain;

    public int random_choice;

    public EnemyAttack_melee()
    {
        // Hashes of full state paths, compared against nameHash from layer 0's current state info.
        attackState_0 = Animator.StringToHash("Base Layer.Attack_A_0");
        attackState_1 = Animator.StringToHash("Base Layer.Attack_A_1");
        running_swipe = Animator.StringToHash("Base Layer.mutant_swipe_running");
        sendArray = new object[2];
    }

    public virtual void Awake()
    {
        zombiecount =
            (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof (Zombie_Count));
        this.audio.rolloffMode = AudioRolloffMode.Linear;
        this.audio.maxDistance = 50;
        zombie_brain =
            (Zombie_Brain)
            this.transform.root.GetComponent(typeof (Zombie_Brain));
        // Requires a "Player" with PlayerHealth; Update reads its dead flag every frame.
        playerhealth =
            (PlayerHealth) GameObject.Find("Player").GetComponent(typeof (PlayerHealth));
    }

    public virtual void Start()
    {
        // The Animator sits on the zombie's root, not on this hand object.
        meca_animator = (Animator) this.transform.root.GetComponent(typeof (Animator));
        player_location = GameObject.Find("Player").transform;
        player_impact_receiver =
            (ImpactReceiver) GameObject.Find("Player").GetComponent(typeof (ImpactReceiver));
        if (Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER")
        {
            // Read once at Start, so later changes on zombiecount are not picked up.
            defend_damage_prefab = zombiecount.defend_damage_prefab;
            defendtarget_hit_sound = zombiecount.defendtarget_hit_sound;
        }
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (!(zombie_brain.hitpoints <= 0))
        {
            if (collisionInfo.transform.tag == "Player" || collisionInfo.transform.tag ==
                "DefendTarget" || collisionInfo.transform.tag == "SoldierHurt")
            {
                // && binds tighter than ||, so this reads as (Attack_A_0 and right hand) or
                // (Attack_A_1 and left hand).
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0 && is_right_hand
                    || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1 && !is_right_hand)
                {
                    // Example: attack_damage 10 sends 10 damage and a force of -10 here. The
                    // running swipe below sends 20 damage with a force of -20.
                    sendArray[0] = zombie_brain.attack_damage;
                    sendArray[1] = false;
                    collisionInfo.transform.SendMessage("ApplyDamagetoPlayer", sendArray, SendMessageOptions.DontRequireReceiver);
                    if (collisionInfo.transform.tag == "Player")
                    {
                        dir = this.transform.root.position - player_location.position;
                        player_impact_receiver.force = - 1 * zombie_brain.attack_damage;
                        collisionInfo.transform.SendMessage("AddImpact", dir, SendMessageOptions.DontRequireReceiver);
                        this.audio.clip = playerhit_sound;
                    }
                    if (collisionInfo.transform.tag == "DefendTarget")
                    {
                        if (defend_damage_prefab)
                        {
                            UnityEngine.Object.Instantiate(defend_damage_prefab, this.transform.position,
                                Quaternion.identity);
                            // The defend-target clip is set only when a prefab exists; otherwise
                            // the last clip assigned plays.
                            this.audio.clip = defendtarget_hit_sound;
                        }
                    }
                    this.audio.pitch = UnityEngine.Random.Range(0.9f, 1.05f);
                    this.audio.Play();
                }
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == running_swipe && !is_right_hand)
                {
                    sendArray[0] = zombie_brain.attack_damage * 2;
                    sendArray[1] = false;
                    collisionInfo.transform.SendMessage("ApplyDamagetoPlayer", sendArray, SendMessageOptions.DontRequireReceiver);
                    if (collisionInfo.transform.tag == "Player")
                    {
                        dir = this.transform.root.position - player_location.position;
                        player_impact_receiver.force = - 2 * zombie_brain.attack_damage;
                        collisionInfo.transform.SendMessage("AddImpact", dir, SendMessageOptions.DontRequireReceiver);
                        this.audio.clip = playerhit_sound;
                    }
                    this.audio.pitch = UnityEngine.Random.Range(0.9f, 1.05f);
                    this.audio.Play();
                    // The integer Range(0, 3) yields 0, 1 or 2, so about one swipe hit in three
                    // sets runningattack_onplayer.
                    random_choice = UnityEngine.Random.Range(0, 3);
                    if (random_choice == 0)
                    {
                        zombiecount.runningattack_onplayer = true;
                    }
                }
            }
        }
    }

    public virtual void Update()
    {
        // The collider is turned off only when the state is none of the three attacks, whatever
        // the hand. The enable test below is hand-specific.
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != attackState_0)
        {
            if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != attackState_1)
            {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != running_swipe
                    && this.collider.enabled)
                {
                    this.collider.enabled = false;
                }
            }
        }
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0 && is_right_hand
            || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1 && !is_right_hand
            || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == running_swipe && !is_right_hand)
        {
            if (!this.collider.enabled)
            {
                if (!Stuff.mission_complete)
                {
                    this.collider.enabled = true;
                }
            }
        }
        // Runs last, so a completed mission or a dead player overrides the enable step in the same
        // frame.
        if (this.collider.enabled)
        {
            if (Stuff.mission_complete || playerhealth.dead)
            {
                this.collider.enabled = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
