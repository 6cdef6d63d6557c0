/*
 * After a 0.3 s delay, fills the mission-log stat labels from Stuff. It recomputes four kill
 * counters from Stuff.equip entries and writes them back into Stuff.mg_player_array when they
 * differ.
 */
using UnityEngine;
using System.Collections;

public class stat_updater : MonoBehaviour {
	public UILabel player_level;
	public UILabel total_xp;
	public UILabel missions_played;
	public UILabel missions_completed;
	public UILabel total_kills;
	public UILabel headshots;
	public UILabel boss_kills;
	public UILabel melee_kills;

	public IEnumerator Start () {

	// The labels stay unset for the first 0.3 s after Start.
	yield return new WaitForSeconds(0.3f);
	player_level.text = "" + Stuff.player_level;
	total_xp.text = "" + Stuff.mg_player_array[0];
	missions_played.text = "" + Stuff.mg_player_array[12];

	missions_completed.text = "" + Stuff.mg_player_array[16];

	// The equip entry is the source of truth, and the count is (equip[55] - 48) / 17. For example,
	// 99 gives 51 / 17 = 3. A result below zero is stored as 0, and the other three counters
	// follow the same pattern with their own offsets and divisors.
	if(Stuff.mg_player_array[2] != (Stuff.equip[55] - 48)/17)
	{Stuff.mg_player_array[2] = (Stuff.equip[55] - 48)/17;
	if(Stuff.mg_player_array[2] < 0)Stuff.mg_player_array[2] = 0;}
	total_kills.text = "" + Stuff.mg_player_array[2];

	if(Stuff.mg_player_array[3] != (Stuff.equip[56] - 19)/23)
	{Stuff.mg_player_array[3] = (Stuff.equip[56] - 19)/23;
	if(Stuff.mg_player_array[3] < 0)Stuff.mg_player_array[3] = 0;}
	headshots.text = "" + Stuff.mg_player_array[3];

	if(Stuff.mg_player_array[9] != (Stuff.equip[57] - 63)/37)
	{Stuff.mg_player_array[9] = (Stuff.equip[57] - 63)/37;
	if(Stuff.mg_player_array[9] < 0)Stuff.mg_player_array[9] = 0;}
	boss_kills.text = "" + Stuff.mg_player_array[9];

	if(Stuff.mg_player_array[4] != (Stuff.equip[54] - 93)/12)
	{Stuff.mg_player_array[4] = (Stuff.equip[54] - 93)/12;
	if(Stuff.mg_player_array[4] < 0)Stuff.mg_player_array[4] = 0;}
	melee_kills.text = "" + Stuff.mg_player_array[4];

	}
}
