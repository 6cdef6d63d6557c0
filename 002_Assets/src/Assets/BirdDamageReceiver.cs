/*
 * Tracks a flock bird's hit points and, once they run out, swaps the bird for a physics-driven
 * death effect and takes it out of the flock. ApplyDamage arrives as a message carrying a boxed
 * damage value; it lowers the hit points and remembers the last hit. Update checks the hit points
 * every frame and calls Detonate. Detonate spawns the effect once and pushes it in proportion to
 * the last hit. It then removes the bird from the controller's roamer list, decrements the global
 * bird count, asks the controller to renumber its birds and destroys the bird.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BirdDamageReceiver : MonoBehaviour
{
    public float hitPoints;

    public Transform deathEffect;

    /// <summary>
    /// Guards the one-time work, because Update keeps calling Detonate until the destroyed object
    /// is actually gone.
    /// </summary>
    public bool deathEffect_spawned;

    public float effectDelay;

    private GameObject[] gos;

    [HideInInspector]
    public GameObject playerObject;

    public bool useHitEffect;

    /// <summary>
    /// Damage from the most recent hit; it scales the launch force of the death effect.
    /// </summary>
    public float damage_taken;

    public float random_torque;

    public FlockChild bird;

    public FlockController flock_controller;

    public BirdDamageReceiver()
    {
        hitPoints = 10f;
        useHitEffect = true;
    }

    public virtual void Awake()
    {
        bird = (FlockChild) GetComponent(typeof (FlockChild));
        // Needs a scene object named "BirdFlock" that carries a FlockController.
        flock_controller =
            (FlockController) GameObject.Find("BirdFlock").GetComponent(typeof (FlockController));
    }

    public virtual void Start()
    {
        random_torque = UnityEngine.Random.Range(- 600f, 600f);
    }

    public virtual void Update()
    {
        // Zero or below triggers detonation.
        if (!(hitPoints > 0))
        {
            Detonate();
        }
    }

    public virtual void ApplyDamage(object[] Arr)
    {
        // Only element 0 is read and converted to float; any other elements are ignored.
        damage_taken = RuntimeServices.UnboxSingle(Arr[0]);
        hitPoints -= damage_taken;
    }

    public virtual void Detonate()
    {
        Transform effect_instance;
        if (!deathEffect_spawned)
        {
            deathEffect_spawned = true;
            effect_instance = (Transform)UnityEngine.Object.Instantiate(deathEffect, this.transform.position, this.transform.rotation);
            // Example: a last hit of 10 gives an upward force between 10 and 50 and horizontal
            // components each between -50 and 50.
            effect_instance.rigidbody.AddForce(damage_taken * UnityEngine.Random.Range(-5f, 5f),
                damage_taken * UnityEngine.Random.Range(1f, 5f), damage_taken * UnityEngine.Random.Range(-5f, 5f));
            effect_instance.rigidbody.AddTorque(random_torque, random_torque, random_torque);
            ((System.Collections.CollectionBase) (flock_controller._roamers)).RemoveAt(bird.bird_ID);
            Stuff.bird_amount--;
            flock_controller.RenumberBirds();
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // Runs on every Detonate call. Unparenting the emitter keeps it out of the bird's
        // destruction at frame end.
        ParticleEmitter particleEmitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
        if (particleEmitter)
        {
            particleEmitter.emit = false;
            particleEmitter.transform.parent = null;
        }
    }

    public virtual void Main()
    {
    }
}
