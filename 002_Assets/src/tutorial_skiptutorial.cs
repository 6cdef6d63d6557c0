/*
 * When clicked, marks the tutorial complete and stops the MusicPlayer audio. It then shows
 * Loading..., fills the first two equipped weapon slots with fixed ids, and loads title_screen.
 */
using UnityEngine;

[System.Serializable]
public class tutorial_skiptutorial : MonoBehaviour
{
	public UILabel label;
	public GameObject music_player;

	public virtual void Start()
	{
		this.music_player = GameObject.Find("MusicPlayer");
	}

	public virtual void OnClick()
	{
		Stuff.tutorial_complete = true;
		iTween.AudioTo(this.music_player, 1f, 1f, 1f);
		this.music_player.audio.Stop();
		label.text = "Loading...";
		Stuff.weapons_equipped[0] = "3454370";
		Stuff.weapons_equipped[1] = "15143";
		Application.LoadLevel("title_screen");
	}

	public virtual void Main()
	{
	}
}
