/*
 * Runs as the war map loads. It restores a time scale of 1, clears the restart, daily, video and
 * mission helper flags in Stuff, and destroys any _SuperSpawner object present.
 */
using UnityEngine;

[System.Serializable]
public class warmap_init : MonoBehaviour
{
	public virtual void Awake()
	{
		global::UnityEngine.Time.timeScale = 1;
		Stuff.restart_currentmission = false;
		Stuff.is_daily_mission = false;
		Stuff.video_revive = false;
		Stuff.video_mission_helper = false;
		Stuff.mission_helper_active = false;
		Stuff.video_repair_armor = false;
		Stuff.vidrepair_armor_complete = false;
		if (GameObject.Find("_SuperSpawner")) GameObject.Destroy(GameObject.Find("_SuperSpawner"));
	}

	public virtual void Main()
	{
	}
}
