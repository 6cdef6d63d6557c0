using UnityEngine;

[System.Serializable]
public class distance_measurer : MonoBehaviour {
	
	public float distance;
	
	public Transform point_A;
	public Transform point_B;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Both transforms must be assigned; the distance is recomputed every frame.
		distance = Vector3.Distance (point_A.position, point_B.position);
	
	}
}
