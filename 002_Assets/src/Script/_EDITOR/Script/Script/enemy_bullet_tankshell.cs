/*
 * Tank shell. A hit on the Player deals damage, shakes the camera and keeps the hidden shell alive
 * two more seconds so its hit sound can play. Any other contact destroys it at once and spawns an
 * explosion, with a camera shake only for Barrier hits. A shell that hits nothing simply vanishes
 * after lifespan seconds, without an explosion.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_tankshell : MonoBehaviour
{
    public float lifespan = 0.6f;
    public float damage = 5;
    public Transform explosivePrefab;
    public GameObject cam_anim;
    public AudioClip playerhit_sound;
    public GameObject child;

    IEnumerator Start()
    {
        // The camera node is found once at spawn, and every branch that shakes the camera needs
        // it.
        cam_anim = GameObject.Find("Player/Weapon Camera/cam_animnode");
        yield return new WaitForSeconds (lifespan);
        Destroy (gameObject);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.transform.tag == "Player")
        {
            collisionInfo.transform.SendMessageUpwards ("ApplyDamage", new object[]{damage, false}, SendMessageOptions.DontRequireReceiver);
            // Hidden rather than destroyed, so playerhit_sound on this AudioSource is not cut off
            // before the 2 s removal.
            this.collider.enabled = false;
            this.renderer.enabled = false;

            Destroy(child);
            Destroy(this.gameObject, 2);

            this.audio.clip = playerhit_sound;
			this.audio.pitch = 1;
            this.audio.Play();

            cam_anim.animation.Play("camshake_tankshell");
        }

        if (collisionInfo.transform.tag == "Barrier")
        {
            collisionInfo.transform.SendMessage ("ApplyBarrierDamage", damage);
            Destroy(this.gameObject);

            // The explosion still spawns at the shell's position, because Destroy only removes the
            // object at the end of the frame.
            Instantiate (explosivePrefab, transform.position, Quaternion.identity);

            cam_anim.animation.Play("camshake_tankshell");
        }

        if (collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier")
        {
            Destroy(this.gameObject);

            Instantiate (explosivePrefab, transform.position, Quaternion.identity);
        }
    }
}
