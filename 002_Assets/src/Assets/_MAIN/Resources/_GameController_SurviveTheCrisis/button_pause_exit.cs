/*
 * Leaves the mission for the war_map scene on click. ExitLevel removes _SuperSpawner if it exists,
 * saves the loadout, sets Stuff.exit_mission and shows the loading label.
 */
using System.Collections;

public class button_pause_exit : UnityEngine.MonoBehaviour
{
	public player_setup playersetup;

	public UILabel label_top;

	public button_pause_exit()
	{
	}

	public virtual void Awake()
	{
		this.playersetup = (player_setup)UnityEngine.GameObject.Find("INIT").GetComponent(typeof(player_setup));
	}

	public virtual void OnClick()
	{
		GGManager.showAD(4);
		GGManager.Log("button_pause_exit onclick");
		base.StartCoroutine(this.ExitLevel());
	}

	public virtual System.Collections.IEnumerator ExitLevel()
	{
		if (UnityEngine.GameObject.Find("_SuperSpawner"))
		{
			UnityEngine.GameObject.Destroy(UnityEngine.GameObject.Find("_SuperSpawner"));
		}
		// Time scale becomes 0.1 before the wait, so the 0.03 s wait lasts about 0.3 real seconds,
		// even after a pause at 0.0001.
		UnityEngine.Time.timeScale = 0.1f;
		if (this.playersetup != null)
		{
			this.playersetup.SaveLoadout();
		}
		Stuff.exit_mission = true;
		this.label_top.text = Language.Get("LOAD_SCREEN_LOADING");
		yield return new UnityEngine.WaitForSeconds(0.03f);
		UnityEngine.Application.LoadLevel("war_map");
		yield break;
	}
}
