/*
 * Enemy grenade that is pushed down every frame and bounces upward off anything not tagged Player
 * or Barrier. When it hits one of those two, it deals damage, explodes and shakes the camera. If
 * it outlives its lifespan it explodes where it is, unless Stuff.mission_complete is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_grenade : MonoBehaviour
{
    public float lifespan = 0.6f;
    public float damage = 5;
    public Transform explosivePrefab;
    public GameObject cam_anim;
    public AudioClip playerhit_sound;

    IEnumerator Start()
    {
        // Looked up by hierarchy path, so every camera shake below depends on an object existing
        // at that path.
        cam_anim = GameObject.Find("Player/Weapon Camera/cam_animnode");
        yield return new WaitForSeconds (lifespan);
        Destroy (gameObject);

        if(!Stuff.mission_complete)
            Instantiate (explosivePrefab, transform.position, Quaternion.identity);
    }

    void Update()
    {
        // Adds a downward force of 50 once per frame.
        rigidbody.AddForce(0, -50, 0);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (!Stuff.mission_complete)
        {
            if (collisionInfo.transform.tag == "Player")
            {
                collisionInfo.transform.SendMessageUpwards ("ApplyDamage", new object[]{damage, false}, SendMessageOptions.DontRequireReceiver);
                cam_anim.animation.Play("camshake_tankshell");
                Destroy(this.gameObject);

                Instantiate (explosivePrefab, transform.position, Quaternion.identity);
            }

            if (collisionInfo.transform.tag == "Barrier")
            {
                collisionInfo.transform.SendMessage ("ApplyBarrierDamage", damage);
                Destroy(this.gameObject);

                Instantiate (explosivePrefab, transform.position, Quaternion.identity);

                cam_anim.animation.Play("camshake_tankshell");
            }

            if (collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier")
                rigidbody.AddForce(0, 200, 0);
        }
    }
}
