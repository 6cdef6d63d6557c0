/*
 * Drives one on-screen equipment button, which shows the item equipped in its slot and uses that
 * item when pressed. Awake finds the scene objects and components it needs by fixed hierarchy
 * paths. Start then calls EquipInit, which reads the slot number from the object's name, hides
 * locked slots, and picks the icon, its size and the count label from the equipped item's code
 * string. A click starts the EquipButtonPushed coroutine, which branches on the same code string.
 * It then heals the player or throws a prefab from the shoot point, and updates the shared
 * counters in Stuff.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_equipment : MonoBehaviour
{
	public PlayerHealth playerhealth;
	public GameObject bullet;
	public GameObject shootfrom;
	public UILabel label;
	public UISprite sprite;
	public Transform sprite_transform;
	public button_equipment_prefabs prefabs;
	public int button_ID;
	public int equ_sprite;
	public Vector2 picture_scale;
	public Vector2 picture_trans;
	public AudioClip audio_health;
	public AudioClip audio_grenade;
	
	public virtual void Awake ()
	{
		// GameObject.Find returns null when a path is missing, so each GetComponent call here
		// throws unless that exact hierarchy exists in the scene.
		prefabs = GameObject.Find ("NGUI_root/Camera/Anchor/Panel_top").GetComponent (typeof(button_equipment_prefabs)) as button_equipment_prefabs;
		playerhealth = GameObject.Find ("Player").GetComponent (typeof(PlayerHealth)) as PlayerHealth;
		label = this.transform.Find ("Label").GetComponent (typeof(UILabel)) as UILabel;
		sprite = this.transform.Find ("Sprite").GetComponent (typeof(UISprite)) as UISprite;
		sprite_transform = this.transform.Find ("Sprite");
		// Every thrown item is spawned at this object's position and rotation and pushed along its
		// forward axis.
		shootfrom = GameObject.Find ("Player/Weapon Camera/shoot_equip");
	}

	public virtual void Start ()
	{
		// EquipInit runs in Start rather than Awake, so every reference found in Awake is already
		// set when it runs.
		EquipInit ();
	}

	public virtual void EquipInit ()
	{
		// The slot number is everything after the first six characters of the object's name; for
		// example a name of "button2" gives 2. A shorter name or non-digit text throws.
		button_ID = int.Parse (name.Substring (6));

		// Slots 2 and 3 stay visible only when their entry in Stuff.locked_slots holds the
		// matching code string; otherwise the whole button hierarchy is turned off.
		if (button_ID == 2 && Stuff.locked_slots [2] != "uiy564fg") {
			gameObject.SetActiveRecursively (false);
		}

		if (button_ID == 3 && Stuff.locked_slots [3] != "mb325cww") {
			gameObject.SetActiveRecursively (false);
		}

		// Slot 3 moves to x=210 when slot 2 is hidden and to x=350 when both are shown, so it sits
		// next to whatever is visible.
		if (button_ID == 3 && Stuff.locked_slots [2] != "uiy564fg" && Stuff.locked_slots [3] == "mb325cww")
			transform.localPosition = new Vector3 (210, 60, 0);
		
		if (button_ID == 3 && Stuff.locked_slots [2] == "uiy564fg" && Stuff.locked_slots [3] == "mb325cww")
			transform.localPosition = new Vector3 (350, 60, 0);


		// Equipment slots are stored after an offset of 14, so button 2 reads
		// tech_slot_equipped[16].
		var equipped_item = Stuff.tech_slot_equipped [button_ID + 14];
		// Each recognised code sets the sprite number (1 to 8) and the icon's size and offset.
		// EquipButtonPushed compares against the same strings, so they must match there.
		if (equipped_item == "23086752") {
			equ_sprite = 1;
			picture_scale = new Vector2 (137,80);
			picture_trans = new Vector2 (-5,0);
		} else if (equipped_item == "89435731") {
			equ_sprite = 2;
			picture_scale = new Vector2 (38,92);
			picture_trans = new Vector2 (-10,0);
		} else if (equipped_item == "47289143") {
			equ_sprite = 3;
			picture_scale = new Vector2 (60,95);
			picture_trans = new Vector2 (-10,0);
		} else if (equipped_item == "65342732") {
			equ_sprite = 4;
			picture_scale = new Vector2 (159,70);
			picture_trans = new Vector2 (0,0);
		} else if (equipped_item == "19086533") {
			equ_sprite = 5;
			picture_scale = new Vector2 (120,69);
			picture_trans = new Vector2 (0,8);
		} else if (equipped_item == "52349786") {
			equ_sprite = 6;
			picture_scale = new Vector2 (156,57);
			picture_trans = new Vector2 (0,10);
		} else if (equipped_item == "98721563") {
			equ_sprite = 7;
			picture_scale = new Vector2 (66,97);
			picture_trans = new Vector2 (-15,0);
		} else if (equipped_item == "46237865") {
			equ_sprite = 8;
			picture_scale = new Vector2 (66,97);
			picture_trans = new Vector2 (-15,0);
		} else
			picture_scale = new Vector2 (0,0);
		
		sprite.spriteName = "equ" + equ_sprite;
		// Icons are drawn at 70% of the listed size; for example (137,80) becomes (95.9,56).
		sprite_transform.localScale = picture_scale*0.7f;
		sprite.color = new Color32(255,255,255,255);
		// The count shown comes from Stuff.equip[equ_sprite + 2], so sprite 1 reads equip[3].
		// These are the same indices that EquipButtonPushed decrements.
		if (picture_scale != new Vector2 (0, 0))
			label.text = string.Empty + Stuff.equip [(equ_sprite + 2)];
		else
			label.text = string.Empty;
	}

	public virtual void OnClick ()
	{
		GGManager.Log("button_equipment onclick");
		// This runs as a coroutine so that the healing branch can wait one second before it clears
		// soldier_healed.
		StartCoroutine (EquipButtonPushed ());
	}
	
	/// <summary>
	/// Each item n (3 to 10) keeps its count in Stuff.equip[n] and a check value in
	/// Stuff.equip[n+20], which must equal count × (n+20). For example, 4 health items need
	/// equip[23] == 92. Use is refused when the count is zero, when this check fails, or while the
	/// game is paused. Both values are rewritten together after each use.
	/// </summary>
	public virtual IEnumerator EquipButtonPushed ()
	{
		var equipped_item = Stuff.tech_slot_equipped [button_ID + 14];
		if (equipped_item == "23086752") {

			if (Stuff.equip [3] > 0 && Stuff.equip [23] == Stuff.equip [3] * 23 && !Stuff.paused) {

				// A living player gains 300 health, and a player at or below zero is set to 300.
				// Either result is capped at maxHealth; for example 850 + 300 with a maximum of
				// 1000 gives 1000.
				if (playerhealth.health > 0)
					playerhealth.health += 300;

				else if (playerhealth.health <= 0)
					playerhealth.health = 300;

				if (playerhealth.health > playerhealth.maxHealth)
					playerhealth.health = playerhealth.maxHealth;
				
				Stuff.equip [3] = Stuff.equip [3] - 1;
				Stuff.equip [23] = Stuff.equip [3] * 23;

				label.text = "" + Stuff.equip [3];

				// The clip is swapped onto this object's AudioSource before Play, so the healing
				// sound plays.
				audio.clip = audio_health;
				audio.Play ();

				// In RESCUE missions soldier_healed stays true for one second and then returns to
				// false.
				if (Stuff.mission_type == "RESCUE") {
					Stuff.soldier_healed = true;
					yield return new WaitForSeconds (1);
					Stuff.soldier_healed = false;
				}
			}

			//disable button if equipment all used
			if (Stuff.equip [3] <= 0) {
				// The label and the darkened sprite only change the look; the count check above is
				// what actually blocks further use.
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}

		} else if (equipped_item == "89435731") {

			if (Stuff.equip [4] > 0 && Stuff.equip [24] == Stuff.equip [4] * 24 && !Stuff.paused) {
				// This Play uses whatever clip was assigned last; the clip is switched to
				// audio_grenade and played again further down.
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.slowmo_grenade, shootfrom.transform.position, shootfrom.transform.rotation);
				// This turns off collisions between physics layers 8 and 9 for the whole scene,
				// and nothing in this file turns them back on.
				Physics.IgnoreLayerCollision (8, 9, true);

				// In SNIPER missions the throw is stronger, with 1000 forward and 250 up, against
				// 500 forward and 150 up elsewhere.
				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 500);
					bullet.rigidbody.AddForce (0, 150, 0);
				}

				// A negative x torque spins the thrown object around its sideways axis.
				bullet.rigidbody.AddTorque (-500, 0, 0);

				Stuff.equip [4] = Stuff.equip [4] - 1;
				Stuff.equip [24] = Stuff.equip [4] * 24;
				
				label.text = "" + Stuff.equip [4];
				audio.clip = audio_grenade;
				audio.Play ();
				// Every thrown item adds one to explosives_used, including landmines and
				// holograms.
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [4] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
		
		} else if (equipped_item == "47289143") {
			
			if (Stuff.equip [5] > 0 && Stuff.equip [25] == Stuff.equip [5] * 25 && !Stuff.paused) {
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.grenade, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 500);
					bullet.rigidbody.AddForce (0, 150, 0);
				}
				bullet.rigidbody.AddTorque (-500, 0, 0);
				
				Stuff.equip [5] = Stuff.equip [5] - 1;
				Stuff.equip [25] = Stuff.equip [5] * 25;

				label.text = "" + Stuff.equip [5];
				audio.clip = audio_grenade;
				audio.Play ();
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [5] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
			
		} else if (equipped_item == "65342732") {
			
			if (Stuff.equip [6] > 0 && Stuff.equip [26] == Stuff.equip [6] * 26 && !Stuff.paused) {
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.dynamite, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 500);
					bullet.rigidbody.AddForce (0, 150, 0);
				}
				// Dynamite also gets a spin around the y axis, unlike the grenades.
				bullet.rigidbody.AddTorque (-500, 500, 0);
				
				Stuff.equip [6] = Stuff.equip [6] - 1;
				Stuff.equip [26] = Stuff.equip [6] * 26;
				
				label.text = "" + Stuff.equip [6];
				audio.clip = audio_grenade;
				audio.Play ();    
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [6] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
			
		} else if (equipped_item == "19086533") {
			
			if (Stuff.equip [7] > 0 && Stuff.equip [27] == Stuff.equip [7] * 27 && !Stuff.paused) {
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.landmine, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 250);
				
				Stuff.equip [7] = Stuff.equip [7] - 1;
				Stuff.equip [27] = Stuff.equip [7] * 27;
				
				label.text = "" + Stuff.equip [7];
				audio.clip = audio_grenade;
				audio.Play ();  
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [7] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
			
		} else if (equipped_item == "52349786") {
			
			if (Stuff.equip [8] > 0 && Stuff.equip [28] == Stuff.equip [8] * 28 && !Stuff.paused) {
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.proxitmymine, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 250);
				
				Stuff.equip [8] = Stuff.equip [8] - 1;
				Stuff.equip [28] = Stuff.equip [8] * 28;
				
				label.text = "" + Stuff.equip [8];
				audio.clip = audio_grenade;
				audio.Play ();    
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [8] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			} 

		} else if (equipped_item == "98721563") {
			
			if (Stuff.equip [9] > 0 && Stuff.equip [29] == Stuff.equip [9] * 29 && !Stuff.paused) {
				audio.Play ();
				// Holograms get a 500 forward push and no upward force outside SNIPER missions.
				bullet = (GameObject)Instantiate (prefabs.hologram_blue, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 500);
				
				Stuff.equip [9] = Stuff.equip [9] - 1;
				Stuff.equip [29] = Stuff.equip [9] * 29;
				
				label.text = "" + Stuff.equip [9];
				audio.clip = audio_grenade;
				audio.Play ();  
				Stuff.explosives_used++;
			}
			//disable button if equipment all used
			if (Stuff.equip [9] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
			
			
		} else if (equipped_item == "46237865") {
			
			if (Stuff.equip [10] > 0 && Stuff.equip [30] == Stuff.equip [10] * 30 && !Stuff.paused) {
				audio.Play ();
				bullet = (GameObject)Instantiate (prefabs.hologram_red, shootfrom.transform.position, shootfrom.transform.rotation);
				Physics.IgnoreLayerCollision (8, 9, true);

				if (Stuff.mission_type == "SNIPER") {
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 1000);
					bullet.rigidbody.AddForce (0, 250, 0);
				} else
					bullet.rigidbody.AddForce (shootfrom.transform.forward * 500);
				
				Stuff.equip [10] = Stuff.equip [10] - 1;
				Stuff.equip [30] = Stuff.equip [10] * 30;
				
				label.text = "" + Stuff.equip [10];
				audio.clip = audio_grenade;
				audio.Play ();    
				Stuff.explosives_used++;
			}
			
			//disable button if equipment all used
			if (Stuff.equip [10] <= 0) {
				label.text = "0";
				sprite.color = new Color32 (0, 0, 0, 150);
			}
			

		}

	}

}
