using UnityEngine;

[System.Serializable]
public class die_bury : MonoBehaviour {
	
	public Zombie_Brain zombiebrain;
	public float bury_speed;
	// Use this for initialization
	void Start () {
		zombiebrain = transform.root.GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(zombiebrain.is_dead){
			Vector3 position = transform.position;
			// The object sinks bury_speed units per second whatever the frame rate, for as long as
			// is_dead stays true.
			position.y = position.y - (bury_speed * Time.deltaTime);
			transform.position = position;
		}
	}
}
