/*
 * Picks which of three promotional textures fill the panel and exit ad slots, and writes the
 * matching game names to Stuff.housead_panel and Stuff.housead_exit. Awake fills game and records
 * today's date. Start keeps Stuff.selected_house_ad if it is in range or picks a random index,
 * then uses the next index, wrapping to 0, for the exit ad. textures must be filled in the
 * inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class house_ad : MonoBehaviour
{
	public Texture2D[] textures = new Texture2D[3];
	public string[] game = new string[3];
	public UITexture panel_ad_texture;
	public Transform panel_ad_object;
	public UITexture exit_ad_texture;
	public Transform exit_ad_object;
	public int exit_ad;
	private int day_of_year;
	private int year;

	public virtual void Awake()
	{
		game[0] = "deadinthebox";
		game[1] = "EnemyStrike";
		game[2] = "enemystrike2";
		day_of_year = DateTime.Now.DayOfYear;
		year = DateTime.Now.Year;
	}

	public new virtual void Start()
	{
		// Integer Random.Range excludes its upper bound, so the pick is 0 to textures.Length - 1.
		if (Stuff.selected_house_ad >= textures.Length)
			Stuff.selected_house_ad = UnityEngine.Random.Range(0, textures.Length);
		if (day_of_year <= 259 && year == 2016)
			Stuff.there_is_new_game = true;
		else
			Stuff.there_is_new_game = false;
		panel_ad_texture.mainTexture = textures[Stuff.selected_house_ad];
		Stuff.housead_panel = game[Stuff.selected_house_ad];
		panel_ad_object.localScale = new Vector3(1280, 640, 1);
		// Example: selected 2 gives exit_ad 3, which wraps to 0; selected 0 gives 1.
		exit_ad = Stuff.selected_house_ad + 1;
		if (exit_ad >= textures.Length)
			exit_ad = 0;
		// While the fixed date check sets there_is_new_game, the exit ad always shows entry 0.
		if (Stuff.there_is_new_game)
			exit_ad = 0;
		exit_ad_texture.mainTexture = textures[exit_ad];
		Stuff.housead_exit = game[exit_ad];
		exit_ad_object.localScale = new Vector3(577, 288, 1);
	}

	public new virtual void Main()
	{
	}

}
