/*
 * Revives the player from the revive panel, either on click or when other code sets
 * Stuff.revive_player, which FreqInvoke checks every 0.3 s. Start caches the player's health and
 * death-camera components by scene path.
 */
using System;
using UnityEngine;

public class button_revive_yes : MonoBehaviour
{
	public GameObject panel_revive;

	public GameObject player_death;

	public PlayerHealth playerhealth;

	public DeathEffects player_death_script;

	public bool video_revive_button;

	public button_revive_yes()
	{
	}

	public virtual void Start()
	{
		this.player_death = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam");
		this.playerhealth = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		this.player_death_script = (DeathEffects)GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
		base.InvokeRepeating("FreqInvoke", 1f, 0.3f);
		// The UILabels of every GameObject are scanned, inactive children included, and any label
		// whose text equals the first literal gets the second. Nested objects reach the same label
		// more than once, but a changed label no longer matches.
		GameObject[] scene_objects = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject scene_object in scene_objects)
		{
			UILabel[] labels = scene_object.GetComponentsInChildren<UILabel>(true);

            for (int j = 0; j < labels.Length; j++)
			{
				if (labels[j].text == "觀賞影片")
				{
					labels[j].text = "復活";
				}
			}
		}
	}

	public virtual void OnClick()
	{
		Debug.Log("button_revive_yes OnClick");
		Stuff.video_revive = this.video_revive_button;
		Vector3 position = this.panel_revive.transform.localPosition;
		position.y = 1400;
		this.panel_revive.transform.localPosition = position;
		// Both branches revive the player; a video button also calls showAD(8) first, and
		// Stuff.video_revive records which kind was pressed.
		if (!this.video_revive_button)
		{
			this.RevivePlayer();
		}
		else
		{
			GGManager.showAD(8);
			this.RevivePlayer();
		}
		Stuff.reviveMenu_activate = false;
	}

	public virtual void FreqInvoke()
	{
		if (Stuff.revive_player)
		{
			Stuff.revive_player = false;
			this.RevivePlayer();
		}
	}

	public virtual void RevivePlayer()
	{
		GameObject.Find("Player").BroadcastMessage("UnFreeze");
		this.playerhealth.Revive();
		this.player_death.animation.Play("Null");
		this.player_death_script.dead = false;
		Stuff.revive_menu = false;
		Stuff.reviveMenu_activate = false;
	}
}
