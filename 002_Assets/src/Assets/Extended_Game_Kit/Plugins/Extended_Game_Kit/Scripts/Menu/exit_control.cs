/*
 * Polls shared Stuff flags five times a second to do two exit-time jobs. Once
 * Stuff.can_exit_safely is set, it starts a one-shot shutdown sequence when the exit button has
 * been pushed. If the player is also signed in to Google Play Games, it submits up to five
 * leaderboard scores a single time. The shutdown coroutine fades the music, hides the dialog
 * objects in two steps and then quits the application.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit_control : MonoBehaviour
{

	public bool shutdown_started;
	public GameObject button_exit;
	public GameObject button_no;
	public GameObject button_other;
	public GameObject label_reallyexit;
	public GameObject background_blue;
	public GameObject music_player;
	
	public virtual void Start()
	{
		// The music player is optional; if no object named "MusicPlayer" exists, the field keeps
		// its Inspector value.
		if (GameObject.Find("MusicPlayer"))
		{
			music_player = GameObject.Find("MusicPlayer");
		}
		// First poll runs after 0.3 s, then every 0.2 s.
		InvokeRepeating("FreqInvoke", 0.3f, 0.2f);
		return;
	}
	
	public virtual void FreqInvoke()
	{
		if (Stuff.can_exit_safely)
		{
			if (Stuff.exitbutton_pushed)
			{
				// shutdown_started stops a second ShutDown coroutine from starting, since the
				// flags are checked again on every poll.
				if (!shutdown_started)
				{
					shutdown_started = true;
					StartCoroutine(ShutDown());
				}
			}
		}
		if (Stuff.can_exit_safely)
		{
			if (Stuff.GPGS_loggedin)
			{
				if (!Stuff.exit_scoresubmitted)
				{
					// Set before submitting so later polls skip this block; each stat is sent only
					// if its mg_player_array entry is positive.
					Stuff.exit_scoresubmitted = true;
					if (Stuff.mg_player_array[0] > 0)
					{
						// The score is the stored value divided by 3 (integer division) minus
						// 1287, e.g. a stored 4500 gives 1500 - 1287 = 213.
						Stuff.debug = "submitting XP HIGH SCORE:  " + ((Stuff.equip[1] / 3) - 1287);
						GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_XP", (long)((Stuff.equip[1] / 3) - 1287));
					}
					if (Stuff.mg_player_array[2] > 0)
					{
						Stuff.debug = "submitting TOTAL ZOMBIES KILLED:  " + ((Stuff.equip[55] - 48) / 17);
						GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_KILLS", (long)((Stuff.equip[55] - 48) / 17));
					}
					if (Stuff.mg_player_array[3] > 0)
					{
						Stuff.debug = "submitting TOTAL ZOMBIE HEAD SHOTS:  " + ((Stuff.equip[56] - 19) / 23);
						GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_HEADSHOTS", (long)((Stuff.equip[56] - 19) / 23));
					}
					if (Stuff.mg_player_array[4] > 0)
					{
						Stuff.debug = "submitting Zombies Killed with Melee Weapons:  " + ((Stuff.equip[54] - 93) / 12);
						GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_MELEE", (long)((Stuff.equip[54] - 93) / 12));
					}
					if (Stuff.mg_player_array[9] > 0)
					{
						Stuff.debug = "submitting TOTAL BOSS ZOMBIES KILLED:  " + ((Stuff.equip[57] - 63) / 37);
						GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_BOSSES", (long)((Stuff.equip[57] - 63) / 37));
					}
				}
			}
		}
		return;
	}
	
	public virtual IEnumerator ShutDown()
	{
		// The fade takes 1.2 s and the two waits below total 1.5 s, so the fade ends before
		// Application.Quit.
		iTween.AudioTo(music_player, 0, 1f, 1.2f);
		button_exit.SetActive(false);
		button_no.SetActive(false);
		button_other.SetActive(false);
		label_reallyexit.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		background_blue.SetActive(false);
		yield return new WaitForSeconds(1.3f);
		Application.Quit();
	}
	public virtual void Main()
	{
	}
	
}
