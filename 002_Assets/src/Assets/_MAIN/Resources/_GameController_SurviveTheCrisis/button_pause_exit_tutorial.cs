/*
 * Ends the tutorial on click. It clears the spawner and writes fixed values into Stuff's item,
 * equipment and tech-slot fields. It then sets tutorial_complete and exit_mission and loads
 * war_map after a short wait.
 */
using System.Collections;

public class button_pause_exit_tutorial : UnityEngine.MonoBehaviour
{
	public UILabel label_top;

	public UILabel label_bot;

	public button_pause_exit_tutorial()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void OnClick()
	{
		base.StartCoroutine(this.ExitLevel());
	}

	public virtual System.Collections.IEnumerator ExitLevel()
	{
		if (UnityEngine.GameObject.Find("_SuperSpawner"))
		{
			UnityEngine.GameObject.Destroy(UnityEngine.GameObject.Find("_SuperSpawner"));
		}
		// At time scale 0.1 the later 0.03 s wait takes about 0.3 real seconds. Stuff's fields are
		// static, so values written before LoadLevel are still there in the next scene.
		UnityEngine.Time.timeScale = 0.1f;
		Stuff.exit_mission = true;
		this.label_top.text = string.Empty;
		this.label_bot.text = Language.Get("LOAD_SCREEN_LOADING");
		Stuff.items_list[2] = "s0";
		Stuff.items_check[2] = "357174";
		Stuff.items_list[36] = "qv3";
		Stuff.items_check[36] = "4a7";
		Stuff.items_list[62] = "xqh";
		Stuff.items_check[62] = "q8m";
		Stuff.weapons_equipped[0] = "3454370";
		Stuff.armor_equipped = "7645875";
		Stuff.shoes_equipped = "32758934";
		Stuff.tech_slot_equipped[14] = "23086752";
		Stuff.equip[3] = 3;
		Stuff.equip[23] = 69;
		Stuff.tech_slot_equipped[15] = "47289143";
		Stuff.equip[5] = 3;
		Stuff.equip[25] = 75;
		Stuff.tutorial_complete = true;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		UnityEngine.Application.LoadLevel("war_map");
		yield break;
	}
}
