/*
 * Runs a mine that arms one second after start and keeps its object upright every frame. The first
 * trigger contact, while armed, from an object whose root name starts with "zom" spawns an
 * explosion and destroys the mine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class landmine_trigger : MonoBehaviour {

	public GameObject landmine_object;
	public GameObject explosion_prefab;
	public bool armed;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds (1);
		armed = true;
		
	}
	
	void Update () {
		if(landmine_object.transform.rotation.x != 0){
			Quaternion rotation = landmine_object.transform.rotation;
			rotation.x = 0;
			landmine_object.transform.rotation = rotation;
		}

		if(landmine_object.transform.rotation.z != 0){
			Quaternion rotation = landmine_object.transform.rotation;
			rotation.z = 0;
			landmine_object.transform.rotation = rotation;
		}
		
	}
	
	void OnTriggerEnter (Collider collisionInfo) {
		if (collisionInfo.transform.root.name.Substring(0, 3) == "zom"  && armed){
			// Disarming first stops a second overlap in the same frame from spawning another
			// explosion before the deferred Destroy.
			armed = false;
			Instantiate(explosion_prefab, transform.position, Quaternion.identity);
			Destroy(landmine_object);
		}
	}
}
