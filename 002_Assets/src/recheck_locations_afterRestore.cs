/*
 * Each frame, if Stuff.recheck_locations is set, clears it and sends Show_CurrentMission to
 * locations and its children, once per request.
 */
using UnityEngine;

[System.Serializable]
public class recheck_locations_afterRestore : MonoBehaviour
{
	public GameObject locations;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Stuff.recheck_locations)
		{
			Stuff.recheck_locations = false;
			locations.BroadcastMessage("Show_CurrentMission");
		}
	}

	public virtual void Main()
	{
	}
}
