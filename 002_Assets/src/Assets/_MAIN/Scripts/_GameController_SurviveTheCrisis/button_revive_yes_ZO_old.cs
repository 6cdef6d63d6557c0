/*
 * Older revive button. On click it moves the revive panel to y 1400 and deactivates it, unfreezes
 * and revives the player, and resets the death camera and the revive flags.
 */
using UnityEngine;

public class button_revive_yes_ZO_old : MonoBehaviour
{

	public GameObject panel_revive;

	public GameObject player_death;

	public PlayerHealth playerhealth;

	public DeathEffects player_death_script;

	public button_revive_yes_ZO_old()
	{
	}

	public virtual void Start()
	{
		this.player_death = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam");
		this.playerhealth = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		this.player_death_script = (DeathEffects)GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
		// The components are cached before this object deactivates itself, so they are already set
		// when other code reactivates it for a click.
		this.gameObject.SetActive(false);
	}

	public virtual void OnClick()
	{
		GGManager.Log("button_revive_yes_ZO_old OnClick");
		Vector3 position = this.panel_revive.transform.localPosition;
		position.y = 1400;
		this.panel_revive.transform.localPosition = position;
		this.panel_revive.SetActive(false);
		GameObject.Find("Player").BroadcastMessage("UnFreeze");
		this.playerhealth.Revive();
		this.player_death.animation.Play("Null");
		this.player_death_script.dead = false;
		Stuff.revive_menu = false;
		Stuff.reviveMenu_activate = false;
	}
}
