/*
 * Shows a panel for one of six randomly picked boosts and a button that plays a video ad for it.
 * Start picks the index and polls CheckifActive, and SetMissionHelper writes the boost code to
 * Stuff.mission_helper and sets the sprite and label. Helper_Clicked shows the ad or a timed
 * message. The shared Stuff.mission_helper_active flag decides whether the panel is lit or dimmed
 * and whether Update pulses the button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mission_helper_video : MonoBehaviour
{
	public int item_select;
	
	public string item_name;
	
	public UISprite item_sprite;
	
	public GameObject item_sprite_obj;
	
	public UILabel watch_text;
	
	public bool star_shown;
	
	public GameObject star_prefab;
	
	public UISprite background;
	
	public GameObject background_obj;
	
	public UISprite lightning;
	
	public GameObject lightning_obj;
	
	public UISprite blue_button;
	
	public float flashcolor;
		
	public mission_helper_video()
	{
		// This value colours the button only on the first Update, before the pulse formula
		// replaces it.
		flashcolor = 0.35f;
	
	}
	
	public virtual void Start()
	{
		// The integer upper bound is exclusive, so this gives 0 to 5, one value for each case in
		// SetMissionHelper.
		item_select = Random.Range(0, 6);
		// The first check runs after 1 s, then every 0.4 s, so a change to the shared flag shows
		// within 0.4 s.
		InvokeRepeating("CheckifActive", 1, 0.4f);
	}
	
	public virtual void SetMissionHelper()
	{
		// For an index outside 0 to 5, nothing changes. Each Vector2 scale becomes a Vector3 with
		// z = 0.
		switch (item_select)
		{
		case 0:
			Stuff.mission_helper = "pow1";
			item_sprite.spriteName = "health";
			item_name = Language.Get("TECH_MAXHEALTH");
			item_sprite_obj.transform.localScale = new Vector2(139, 120);
			break;
		case 1:
			Stuff.mission_helper = "pow2";
			item_sprite.spriteName = "explosion";
			item_name = Language.Get("TECH_DAMAGEBOOST");
			item_sprite_obj.transform.localScale = new Vector2(170, 120);
			break;
		case 2:
			Stuff.mission_helper = "pow3";
			item_sprite.spriteName = "speed";
			item_name = Language.Get("TECH_SPEEDBOOST");
			item_sprite_obj.transform.localScale = new Vector2(143, 120);
			break;
		case 3:
			Stuff.mission_helper = "pow4";
			item_sprite.spriteName = "firerate";
			item_name = Language.Get("TECH_FIRERATE");
			item_sprite_obj.transform.localScale = new Vector2(170, 120);
			break;
		case 4:
			Stuff.mission_helper = "pow5";
			item_sprite.spriteName = "money_icon_B";
			item_name = Language.Get("TECH_MONEYBOOST");
			item_sprite_obj.transform.localScale = new Vector2(160, 110);
			break;
		case 5:
			Stuff.mission_helper = "pow6";
			item_sprite.spriteName = "xp";
			item_name = Language.Get("TECH_XPBOOST");
			item_sprite_obj.transform.localScale = new Vector2(164, 110);
			break;
		}
		UnityEngine.Debug.Log(("Stuff.mission_helper = " + Stuff.mission_helper));
	}
	
	public virtual IEnumerator Helper_Clicked()
	{
		// video_revive is cleared on every click, even when no ad is shown.
		Stuff.video_revive = false;
		if (Stuff.is_videoAd_ready)
		{
			Stuff.video_mission_helper = true;
			watch_text.text = Language.Get("LOAD_SCREEN_LOADING");
			UnityAds_Control.ShowVideo();
		}
		else if (Stuff.netVerified == "NotReachable")
		{
			watch_text.text = (Language.Get("ERROR_ERROR") + " - " + Language.Get("ERROR_INTERNET"));
			yield return new WaitForSeconds(4f);
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
		else if (Stuff.netVerified != "NotReachable" && !Stuff.is_videoAd_ready)
		{
			watch_text.text = Language.Get("VIDEO_NOVIDEO");
			yield return new WaitForSeconds(4f);
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
	}
	
	public virtual void CheckifActive()
	{
		if (Stuff.mission_helper_active)
		{
			item_sprite.color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			background.color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			lightning.color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			watch_text.text = item_name;
			blue_button.color = new Color(0.4f, 0.7f, 1, 1);
			// This check runs every 0.4 s, so the flag limits the star to one spawn for each
			// component.
			if (!star_shown)
			{
				star_shown = true;
				Instantiate(star_prefab, background_obj.transform.position, background_obj.transform.rotation);
			}
		}
		else
		{
			item_sprite.color = new Color32(0x1E, 0x1E, 0x1E, 0xFF);
			background.color = new Color32(0, 0, 0, 0x80);
			lightning.color = new Color32(0x1E, 0x1E, 0x1E, 0xFF);
			// While a helper video is flagged, this leaves the loading text from Helper_Clicked in
			// place.
			if (!Stuff.video_mission_helper) watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
	}
	
	public virtual void Update()
	{
		if (!Stuff.mission_helper_active)
		{
			// The colour comes from the previous frame's value. The active branch in CheckifActive
			// sets a fixed tint instead.
			blue_button.color = new Color(flashcolor, flashcolor, flashcolor, 1);
			// At a Time.time of 0.5, PingPong(0.6, 1) gives 0.6, so flashcolor is 0.6 + 0.5 × 0.6
			// = 0.9. The pulse runs from 0.6 to 1.1 about every 1.67 s.
			flashcolor = Mathf.Lerp(0.6f, 1.1f, Mathf.PingPong((Time.time * 1.2f), 1));
		}
	}
	
	public virtual void Main() { }
}
