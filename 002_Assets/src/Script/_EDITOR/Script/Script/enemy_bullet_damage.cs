/*
 * Bullet fired by an enemy. It removes itself after lifespan seconds, and on its first contact it
 * damages a Player or Barrier, hides itself, and plays a hit sound from its own AudioSource before
 * it is removed two seconds later. Setting Stuff.paused removes any bullet still in flight.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_damage : MonoBehaviour
{
    public float lifespan = 0.6f;
    public float damage = 5;
    public Transform explosivePrefab;
    public AudioClip[] impact_sound = new AudioClip[3];
    public AudioClip playerhit_sound;
    public GameObject child;
    IEnumerator Start()
    {
        // With the default lifespan of 0.6, a bullet that hits nothing is gone 0.6 s after it
        // spawns.
        yield return new WaitForSeconds (lifespan);
        Destroy (gameObject);
    }
    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.transform.tag == "Player")
        {
            // Damage is sent as the array {damage, false}, so the ApplyDamage that receives it
            // must take that array; a target without any receiver is skipped quietly.
            collisionInfo.transform.SendMessageUpwards ("ApplyDamage", new object[]{damage, false}, SendMessageOptions.DontRequireReceiver);
            // Collider and renderer are switched off instead of destroying at once, so the
            // AudioSource survives the 2 s delay and the sound can finish.
            this.collider.enabled = false;
            this.renderer.enabled = false;

            Destroy(child);
            Destroy(this.gameObject, 2);

            this.audio.clip = playerhit_sound;
			this.audio.pitch = 1;
            this.audio.Play();
        }

        if (collisionInfo.transform.tag == "Barrier")
        {
            collisionInfo.transform.SendMessage ("ApplyBarrierDamage", damage);
            this.collider.enabled = false;
            this.renderer.enabled = false;

            Destroy(child);
            Destroy(this.gameObject, 2);

            Instantiate (explosivePrefab, transform.position, Quaternion.identity);

            // Integer Range(0,3) returns 0, 1 or 2, one index for each of the three impact_sound
            // slots.
            this.audio.clip = impact_sound[Random.Range(0,3)];
			this.audio.pitch = 1;
            this.audio.Play();
        }

        if (collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier")
        {
            this.collider.enabled = false;
            this.renderer.enabled = false;

            Destroy(child);
            Destroy(this.gameObject, 2);

            // While paused, a hit here spawns no effect and plays no sound.
            if (!Stuff.paused)
            {
                Instantiate (explosivePrefab, transform.position, Quaternion.identity);

                this.audio.clip = impact_sound[Random.Range(0,3)];
				this.audio.pitch = 1;
            	this.audio.Play();
            }
        }
    }
    void Update()
    {
        if (Stuff.paused)
    		Destroy(this.gameObject);
    }
}
