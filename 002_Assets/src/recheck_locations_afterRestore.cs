using UnityEngine;

[System.Serializable]
public class recheck_locations_afterRestore : MonoBehaviour
{
	public GameObject locations;

	public override void Start()
	{
	}

	public override void Update()
	{
		if (Stuff.recheck_locations)
		{
			Stuff.recheck_locations = false;
			locations.BroadcastMessage("Show_CurrentMission");
		}
	}

	public override void Main()
	{
	}
}
