/*
 * Steers a bird toward the player or one of two side targets under the player. A repeating
 * SwitchTarget call picks one of these at random. Update turns the bird toward its current target
 * and moves it forward, with two overrides: it locks onto the player when close, and it stays
 * level when far away. Inside the stop distance its speed decays until it reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class bird_AI : MonoBehaviour
{
	public Transform player;
	public Transform left_target; 
	public Transform right_target; 
	public Transform selected_target;
	public int target_select; 
	public Transform	bird;
	public float	rotation_speed = 6f;
	public float	moveSpeed = 10.0f;
	public float	stop_dist = 2.0f;
	public float dist;
	public float dive_range;
	public float repeat_time;
	

	public virtual void Awake ()
	{
		bird = transform;
		player = GameObject.Find ("Player").transform;
		left_target = GameObject.Find ("Player/left_target").transform;
		right_target = GameObject.Find ("Player/right_target").transform;
		selected_target = player; //until SwitchTarget picks one
	}

	public virtual void Start ()
	{
		dive_range = Random.Range(40.0f, 70.0f);
		repeat_time = Random.Range(1.0f, 2.0f);
		// The repeat interval is chosen once, between 1 and 2 seconds, and stays fixed for this
		// bird.
		InvokeRepeating("SwitchTarget", 0.2f, repeat_time);
	}
	
	public virtual void Update ()
	{
		
		dist = Vector3.Distance(bird.position, player.position);
		// Within ten times stop_dist (20 units by default) the bird always heads for the player,
		// although the next SwitchTarget call can change that again.
		if(dist < stop_dist * 10 && selected_target != player){ 
			selected_target = player;  }
		
		
		var lookAtRot = Quaternion.LookRotation (selected_target.position - bird.position);
		
		// Beyond dive_range the pitch is zeroed, so the bird flies level and only starts diving
		// once it is within range.
		if (dist > dive_range) {
			var newVec = lookAtRot.eulerAngles;
			newVec.x = 0;
			lookAtRot.eulerAngles = newVec;
		}

		bird.rotation = Quaternion.Slerp (bird.rotation, lookAtRot, Time.deltaTime * rotation_speed);

		// Speed is multiplied by 0.97 each frame inside stop_dist and is set to exactly zero once
		// it drops below 0.005.
		if (dist < stop_dist)
		{
			if (moveSpeed < 0.005f && moveSpeed != 0)
				moveSpeed = 0;
			
			else
				moveSpeed *= 0.97f;

		}

		if (moveSpeed != 0)
			bird.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
	}

	public virtual void SwitchTarget ()
	{
		// The integer form of Random.Range excludes its maximum, so this draws 0, 1 or 2.
		target_select = Random.Range(0, 3);
		switch (target_select) {

		case 0:
			selected_target = left_target;
			break;

		case 1:
			selected_target = player;
			break;

		case 2:
			selected_target = right_target;
			break;
		}
	}
}
