/*
 * Deals a zombie dog's bite and jump damage through a trigger collider that is switched on only
 * while the dog's root animation plays "bite" or "jump". Awake and Start cache the dog's brain,
 * the shared Zombie_Count on "_SuperSpawner" and the player. In DEFEND and SNIPER missions, Start
 * waits one second and then copies the selected defend target's damage prefab and hit sound.
 * OnTriggerEnter sends a two-element array through "ApplyDamagetoPlayer" to a touched player,
 * defend target or hurt soldier, and plays a hit sound. A jump on the player also sets a knockback
 * force and sends "AddImpact". Update keeps the collider in step with the animation and turns it
 * off once the mission is complete.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class DogAttack : MonoBehaviour
{
    public AudioClip playerhit_sound;

    public Zombie_Dog_Brain zombie_brain;

    public GameObject dog_root;

    /// <summary>
    /// Reused for every hit: slot 0 holds the damage and slot 1 is set to false on both paths here.
    /// </summary>
    public object[] sendArray;

    public Transform player_location;

    public ImpactReceiver player_impact_receiver;

    public Vector3 dir;

    public Zombie_Count zombiecount;

    public GameObject defend_damage_prefab;

    public AudioClip defendtarget_hit_sound;

    public int random_choice;

    public DogAttack()
    {
        sendArray = new object[2];
    }

    public virtual void Awake()
    {
        // The Animation component and the brain both live on the hierarchy root, not on this
        // trigger object.
        dog_root = this.transform.root.gameObject;
        zombiecount =
            (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof (Zombie_Count));
        this.audio.rolloffMode = AudioRolloffMode.Linear;
        this.audio.maxDistance = 50;
        zombie_brain =
            (Zombie_Dog_Brain)
            this.transform.root.GetComponent(typeof (Zombie_Dog_Brain));
    }

    /// <summary>
    /// Start is a coroutine so that the defend-target lookup can wait.
    /// </summary>
    public virtual IEnumerator Start()
    {
        player_location = GameObject.Find("Player").transform;
        player_impact_receiver =
            (ImpactReceiver) GameObject.Find("Player").GetComponent(typeof (ImpactReceiver));
        if (Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER")
        {
            yield return new WaitForSeconds(1f);
            // The target is looked up by the name stored in zombiecount.selected_defend_target.
            defend_damage_prefab =
                ((defend_target_health)
                    GameObject.Find(zombiecount.selected_defend_target).GetComponent(
                        typeof (defend_target_health))).damage_prefab;
            defendtarget_hit_sound =
                ((defend_target_health)
                    GameObject.Find(zombiecount.selected_defend_target).GetComponent(
                        typeof (defend_target_health))).hit_sound;
        }
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        // A dog at zero hit points or below deals no damage, even if its collider is still on.
        if (!(zombie_brain.hitpoints <= 0))
        {
            if (collisionInfo.transform.tag == "Player" || collisionInfo.transform.tag ==
                "DefendTarget" || collisionInfo.transform.tag == "SoldierHurt")
            {
                // Bite and jump are separate checks, so a frame where both animations play applies
                // both hits.
                if (dog_root.animation.IsPlaying("bite"))
                {
                    sendArray[0] = zombie_brain.attack_damage;
                    sendArray[1] = false;
                    collisionInfo.transform.SendMessage("ApplyDamagetoPlayer", sendArray, SendMessageOptions.DontRequireReceiver);
                    if (collisionInfo.transform.tag == "Player")
                    {
                        // A hurt soldier sets no clip, so whatever clip was last assigned plays.
                        this.audio.clip = playerhit_sound;
                    }
                    if (collisionInfo.transform.tag == "DefendTarget")
                    {
                        if (defend_damage_prefab) //loaded a second after Start
                        UnityEngine.Object.Instantiate(defend_damage_prefab, this.transform.position,
                            Quaternion.identity);
                        this.audio.clip = defendtarget_hit_sound;
                    }
                    this.audio.pitch = UnityEngine.Random.Range(0.9f, 1.05f);
                    this.audio.Play();
                }
                if (dog_root.animation.IsPlaying("jump"))
                {
                    // Example: attack_damage 10 sends 40 damage and sets the player's knockback
                    // force to -30.
                    sendArray[0] = zombie_brain.attack_damage * 4;
                    sendArray[1] = false;
                    collisionInfo.transform.SendMessage("ApplyDamagetoPlayer", sendArray, SendMessageOptions.DontRequireReceiver);
                    if (collisionInfo.transform.tag == "Player")
                    {
                        // The direction points from the player toward the dog. Multiplied by the
                        // negative force inside AddImpact, it pushes the player away from the dog.
                        dir = this.transform.root.position - player_location.position;
                        // AddImpact takes only a direction, so the strength has to be written to
                        // the receiver before the message is sent.
                        player_impact_receiver.force = - 3 * zombie_brain.attack_damage;
                        collisionInfo.transform.SendMessage("AddImpact", dir, SendMessageOptions.DontRequireReceiver);
                        this.audio.clip = playerhit_sound;
                    }
                    this.audio.pitch = UnityEngine.Random.Range(0.9f, 1.05f);
                    this.audio.Play();
                    // The integer Range(0, 2) yields 0 or 1, so about half of jump hits set
                    // runningattack_onplayer.
                    random_choice = UnityEngine.Random.Range(0, 2);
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
        // A completed mission always turns the collider off.
        if (this.collider.enabled)
        {
            if (Stuff.mission_complete)
            {
                this.collider.enabled = false;
            }
        }
        // The collider is on only while an attack animation plays. Enabling checks
        // mission_complete again so that it does not undo the first step.
        if (!dog_root.animation.IsPlaying("jump") && !dog_root.animation.IsPlaying("bite"))
        {
            if (this.collider.enabled)
            {
                this.collider.enabled = false;
            }
        }
        if (dog_root.animation.IsPlaying("jump") || dog_root.animation.IsPlaying("bite"))
        {
            if (!this.collider.enabled)
            {
                if (!Stuff.mission_complete)
                {
                    this.collider.enabled = true;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
