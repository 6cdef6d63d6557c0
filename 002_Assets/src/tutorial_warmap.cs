/*
 * Plays a narrated war map tutorial on first run, when PlayerPrefs has no "data" key and
 * Stuff.tutorial_complete is unset. Step_010 lowers the music, then plays five voice clips in
 * turn, each with its localized subtitle and the Stuff.new_subtitle flag. Arrows are shown during
 * the store, loadout and skull steps. The music is restored at the end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial_warmap : MonoBehaviour
{
	public GameObject music_player;
	public GameObject arrow_store;
	public GameObject arrow_loadout;
	public GameObject arrow_skull;
	public AudioClip A_warmap;
	public AudioClip B_store;
	public AudioClip C_loadout;
	public AudioClip D_whenreadyzombies;
	public AudioClip E_goodluck;
	public UILabel subtitle;

	public virtual void Awake()
	{
		arrow_store.SetActive(false);
		arrow_loadout.SetActive(false);
		if (GameObject.Find("MusicPlayer")) this.music_player = GameObject.Find("MusicPlayer");
	}

	public virtual void Start()
	{
		// Any other case raises the music to full volume over 1 second, but only when the music
		// volume setting is 1.
		if (!PlayerPrefs.HasKey("data") && !Stuff.tutorial_complete)
		{
			// Set before the coroutine starts, so the tutorial does not run again while this flag
			// stays set.
			Stuff.tutorial_complete = true;
			StartCoroutine(Step_010());
		}
		else if (Stuff.volume_music == 1) iTween.AudioTo(this.music_player, 1f, 1f, 1f);
	}

	public virtual IEnumerator Step_010()
	{
		// AudioTo takes volume, pitch and time; here it sets volume 0.5 over 1.5 seconds. The
		// waits in this sequence add up to 20.8 seconds.
		if (this.music_player) iTween.AudioTo(this.music_player, 0.5f, 1f, 1.5f);
		yield return new WaitForSeconds(0.5f);
		this.audio.clip = A_warmap;
		subtitle.text = Language.Get("TUTORIAL_MAPCITY");
		Stuff.new_subtitle = true;
		this.audio.Play();
		yield return new WaitForSeconds(2f);
		this.audio.clip = B_store;
		subtitle.text = Language.Get("TUTORIAL_VISITSTORE");
		Stuff.new_subtitle = true;
		this.audio.Play();
		arrow_store.SetActive(true);
		yield return new WaitForSeconds(4.5f);
		arrow_store.SetActive(false);
		this.audio.clip = C_loadout;
		subtitle.text = Language.Get("TUTORIAL_EQUIPMENU");
		Stuff.new_subtitle = true;
		this.audio.Play();
		arrow_loadout.SetActive(true);
		yield return new WaitForSeconds(4.5f);
		arrow_loadout.SetActive(false);
		this.audio.clip = D_whenreadyzombies;
		subtitle.text = Language.Get("TUTORIAL_ICONMAP");
		Stuff.new_subtitle = true;
		this.audio.Play();
		arrow_skull.SetActive(true);
		yield return new WaitForSeconds(6.3f);
		arrow_skull.SetActive(false);
		this.audio.clip = E_goodluck;
		subtitle.text = Language.Get("TUTORIAL_THATSALL");
		Stuff.new_subtitle = true;
		this.audio.Play();
		yield return new WaitForSeconds(3f);
		if (this.music_player) iTween.AudioTo(this.music_player, 1f, 1f, 3f);
	}

	public virtual void Main()
	{
	}
}
