/*
 * Applies knockback to the object's CharacterController. Attackers write force first and then send
 * AddImpact with a direction. AddImpact flattens the direction to horizontal, floors force at -100
 * and stores the product as the impact. Update moves the controller by the impact each frame,
 * decays it toward zero and clears it once its length drops to 0.2 or below.
 */
using System;
using UnityEngine;

[Serializable]
public class ImpactReceiver : MonoBehaviour
{
    public Vector3 impact;

    private CharacterController character;

    /// <summary>
    /// Strength of the next impact, written by attackers before they send AddImpact; it is negative
    /// in the shown callers.
    /// </summary>
    public float force;

    public PlayerHealth playerhealth;

    public ImpactReceiver()
    {
        impact = Vector3.zero;
    }

    public virtual void Start()
    {
        character = (CharacterController) this.GetComponent(typeof (CharacterController));
        playerhealth = (PlayerHealth) this.GetComponent(typeof (PlayerHealth));
    }

    public virtual void AddImpact(Vector3 dir)
    {
        // Forces below -100 are clamped to -100; positive values are not limited.
        if (!(force >= - 100))
        {
            force = - 100;
        }
        dir.Normalize();
        // Zeroing y after normalizing and then normalizing again gives a horizontal unit vector. A
        // purely vertical direction yields zero impact.
        dir.y = 0;
        impact = dir.normalized * force;
    }

    public virtual void Update()
    {
        if (impact != Vector3.zero)
        {
            if (!(impact.magnitude <= 0.2f))
            {
                character.Move(impact * Time.deltaTime);
                // Example: at 60 frames per second, each frame keeps about 92 percent (1 - 5/60)
                // of the impact.
                impact = Vector3.Lerp(impact, Vector3.zero, 5 * Time.deltaTime);
            }
            else
            {
                impact = Vector3.zero;
            }
        }
    }

    public virtual void Main()
    {
    }
}
