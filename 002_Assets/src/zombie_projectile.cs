/*
 * A zombie projectile that removes itself after 3 s or on its first trigger contact, spawning the
 * optional explosion at that point. With use_gravity set, Update pushes it down by its weight each
 * frame, cut to a fifth during slow motion.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class zombie_projectile : MonoBehaviour
{
    public GameObject explosion;
    public object[] sendArray;
    public bool use_gravity;

    public zombie_projectile()
    {
        sendArray = new object[2];
    }

    public void Start()
    {
        Destroy(gameObject, 3);
    }

    public void OnTriggerEnter(Collider collision)
    {        
        if (explosion)
            Instantiate(explosion, transform.position, transform.rotation);

        Destroy(gameObject);
    }

    public void Update()
    {
        if (use_gravity)
        {
            if (!Stuff.slowmo_grenade_on)
                rigidbody.AddForce(Physics.gravity * rigidbody.mass);
            else
                rigidbody.AddForce(Physics.gravity * rigidbody.mass * 0.2f);
        }
    }

    public void Main()
    {
    }
}
