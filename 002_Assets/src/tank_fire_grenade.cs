/*
 * Works like tank_fire but lobs its projectile. Update measures the squared distance to target
 * every frame. While ready_to_fire is set, it turns toward the target and calls Shoot outside
 * whole seconds that are multiples of cadence. Shoot fires once its countdown is spent, pushing
 * the projectile with a force that grows with that distance plus an upward part and a spin;
 * otherwise it only counts down.
 */
using UnityEngine;

[System.Serializable]
public class tank_fire_grenade : MonoBehaviour
{
	public bool ready_to_fire;
	public float damping;
	public GameObject target;
	public Transform shootfrom;
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public float speed;
	public object faireFeu;
	public float cadence;
	public AudioClip gunshot;
	public float time_wait;
	public float time_wait_count;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread;
	private float actualSpread;
	public float distance;

	public tank_fire_grenade()
	{
		damping = 5;
		speed = 6000f;
		cadence = 4f;
		time_wait = 5;
		time_wait_count = 4;
		normalSpread = 0.05f;
	}

	public virtual void Start()
	{
		this.audio.clip = gunshot;
		ready_to_fire = false;
		shootfrom = this.transform.Find("shoot_from");
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		if (target == null)
		{
			target = GameObject.Find("Barrier_System/tank_target");
		}
	}

	public virtual void Update()
	{
		// This is a squared value: 10 units away gives 100, and 20 units gives 400.
		distance = (this.transform.position - target.transform.position).sqrMagnitude;
		if (ready_to_fire) 
		{
			Quaternion targetRotation = Quaternion.LookRotation(target.transform.position - this.transform.position, Vector3.up);
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * damping);
			int chrono = (int)Time.time;
			if (chrono % cadence != 0)
			{
				Shoot(chrono);
			}
		}
	}

	public virtual void Shoot(object chrono)
	{
		if (!(time_wait_count > 0) && !Stuff.mission_complete)
		{
			this.audio.Play();
			Transform bullet = (Transform)Instantiate(bulletPrefab, shootfrom.position, this.transform.rotation);
			Physics.IgnoreLayerCollision(12, 14, true);
			adjusted_vector = this.transform.forward + new Vector3((1 - 2 * Random.value) * (actualSpread), (1 - 2 * Random.value) * (actualSpread), 0);
			// At height 7 or more, the push is the aim direction times distance over 1.8, plus 500
			// upward. Lower down, it is distance over 2.2, plus 1000 upward. At a distance of 100,
			// a high gun pushes about 55.6 along its aim.
			if (this.transform.position.y >= 7)
				bullet.rigidbody.AddForce(adjusted_vector * distance/1.8f + new Vector3(0, 500, 0));
				else {
				bullet.rigidbody.AddForce(adjusted_vector * distance/2.2f + new Vector3(0, 1000, 0));
				}
			// Applies a torque of -500 about the world x axis on every shot.
			bullet.rigidbody.AddTorque (-500,0,0);
			Instantiate(muzzleflash, shootfrom.position, this.transform.rotation);
			faireFeu = chrono;
			time_wait_count = actual_time_wait + Random.value;
		}
		else time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
