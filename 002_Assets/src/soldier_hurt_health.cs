/*
 * Health for a hurt soldier. Start numbers each instance from the static Stuff.hurt_soldier_count.
 * Update publishes health into the matching Stuff hit-point slot for IDs 1 to 3, fails the mission
 * at zero, and refills health while Stuff.soldier_healed is set. ApplyDamage and
 * ApplyDamagetoPlayer both read the damage from the first array element.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class soldier_hurt_health : MonoBehaviour
{
    public float health = 100;
    private float half_health;
    public float damage_taken;
    public GameObject damage_prefab;
    public Transform blood_emit;
    public int soldier_ID;
    public PlayerHealth playerhealth;

    public void Start()
    {
        // IDs follow Start order and the counter is static, so a fourth soldier gets ID 4, which
        // has no hit-point slot.
        Stuff.hurt_soldier_count++;
        soldier_ID = Stuff.hurt_soldier_count;

        playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;

        half_health = health / 2;
    }

    public IEnumerator ApplyDamage(object[] Arr)
    {
        if (!Stuff.mission_complete)
        {
            damage_taken = RuntimeServices.UnboxSingle(Arr[0]);
            // This path applies a tenth of the damage: 30 sent becomes 3.
            damage_taken = damage_taken * 0.1f;

            // The upper bound is the current health, so the result stays between 0 and the old
            // value and never rises.
            health = Mathf.Clamp(health - damage_taken, 0, health);

            Instantiate(damage_prefab, blood_emit.position, Quaternion.identity);
            audio.Play();

            Stuff.soldier_canyellat_Player = true;

            yield return new WaitForSeconds(5);
            Stuff.soldier_canyellat_Player = false;
        }        
    }

    public void ApplyDamagetoPlayer(object[] Arr)
    {
        if (!Stuff.mission_complete && !playerhealth.dead)
        {
            damage_taken = RuntimeServices.UnboxSingle(Arr[0]);

            health = Mathf.Clamp(health - damage_taken, 0, health);

            Instantiate(damage_prefab, blood_emit.position, Quaternion.identity);
            audio.Play();
            Stuff.soldier_first_hit = true;

            if (health < half_health)
                Stuff.soldier_halfdead = true;
        }
    }

    public void Update()
    {
        switch (soldier_ID)
        {
            case 1:
                Stuff.hurt_soldier_1_hitpoints = health;
                break;
            case 2:
                Stuff.hurt_soldier_2_hitpoints = health;
                break;
            case 3:
                Stuff.hurt_soldier_3_hitpoints = health;
                break;
        }

        if (health <= 0)
            if (!Stuff.mission_failed)
                Stuff.mission_failed = true;

        if (Stuff.soldier_healed)
            health = half_health * 2;
    }

    public void Main()
    {
    }
}
