/*
 * Runs the drop-off point of a gas or food gathering mission. Start picks the carried item model
 * under the player's camera and shows as many empty slot markers as the pickup goal. It also
 * deactivates all four slots of the other type. When the player enters while carrying, the carry
 * ends and 300 XP and money are awarded. The current slot is then shown as full, and the mission
 * completes once the goal's last slot is full. Update shows the drop-off waypoint only while the
 * player carries something, and moves the HUD marker above the next empty slot when it appears.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherDump_script : MonoBehaviour
{
    public Zombie_Count zombiecount;

    public GameObject[] gas_empty;

    public GameObject[] gas_full;

    public GameObject[] food_empty;

    public GameObject[] food_full;

    /// <summary>
    /// Index of the slot the next delivery fills; it stops advancing once the final goal slot is
    /// full.
    /// </summary>
    public int current_slot_count;

    public GameObject item_on_player;

    public GameObject gatherItem_HUD;

    public GameObject HUD_scalenode;

    public Waypoint waypoint;

    public GatherDump_script()
    {
        // Four slots per type, so gather_pickups_goal must be at most 4 for the loops and lookups
        // to stay in range.
        gas_empty = new GameObject[4];
        gas_full = new GameObject[4];
        food_empty = new GameObject[4];
        food_full = new GameObject[4];
    }

    public virtual void Start()
    {
        // The lookup happens only if "_SuperSpawner" exists; OnTriggerEnter uses zombiecount
        // without a check.
        if (GameObject.Find("_SuperSpawner"))
        {
            zombiecount =
                (Zombie_Count)
                GameObject.Find("_SuperSpawner").GetComponent(typeof (Zombie_Count));
        }
        if (Stuff.gather_type == "GAS")
        {
            item_on_player =
                GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/gas");
            // Only the first gather_pickups_goal empty markers become visible; the rest keep their
            // inspector state.
            for (int i = 0; i < Stuff.gather_pickups_goal; i++)
            {
                gas_empty[i].renderer.enabled = true;
            }
            for (int j = 0; j < 4; j++)
            {
                food_empty[j].SetActive(false);
                food_full[j].SetActive(false);
            }
        }
        else
        {
            if (Stuff.gather_type == "FOOD")
            {
                item_on_player =
                    GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/food");
                for (int k = 0; k < Stuff.gather_pickups_goal; k++)
                {
                    food_empty[k].renderer.enabled = true;
                }
                for (int l = 0; l < 4; l++)
                {
                    gas_empty[l].SetActive(false);
                    gas_full[l].SetActive(false);
                }
            }
        }
        waypoint =
            (Waypoint)
            this.transform.Find("DropOff_icon").GetComponent(typeof (Waypoint));
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (collisionInfo.transform.tag == "Player")
        {
            if (Stuff.gather_is_carrying_pickup)
            {
                // Clearing the flag first means a second trigger entry without a new pickup does
                // nothing.
                Stuff.gather_is_carrying_pickup = false;
                Stuff.gather_pickups_received++;
                zombiecount.level_xp = zombiecount.level_xp + 300;
                zombiecount.level_money_earned = zombiecount.level_money_earned + 300;
                this.audio.Play();
                item_on_player.renderer.enabled = false;
                if (Stuff.gather_type == "GAS")
                {
                    gas_empty[current_slot_count].renderer.enabled = false;
                    gas_full[current_slot_count].renderer.enabled = true;
                    // Example: with a goal of 3, deliveries fill slots 0 and 1 and advance the
                    // count. The third fills slot 2, which completes the mission and leaves
                    // current_slot_count at 2.
                    if (gas_full[Stuff.gather_pickups_goal - 1].renderer.enabled)
                    {
                        Stuff.mission_complete = true;
                    }
                    else
                    {
                        current_slot_count++;
                    }
                }
                else
                {
                    if (Stuff.gather_type == "FOOD")
                    {
                        food_empty[current_slot_count].renderer.enabled = false;
                        food_full[current_slot_count].renderer.enabled = true;
                        if (food_full[Stuff.gather_pickups_goal - 1].renderer.enabled)
                        {
                            Stuff.mission_complete = true;
                        }
                        else
                        {
                            current_slot_count++;
                        }
                    }
                }
                zombiecount.gather_pickup_received_RADIO = true;
                // Example: a goal of 3 after one delivery leaves 2.
                zombiecount.gather_pickups_left =
                    Stuff.gather_pickups_goal - Stuff.gather_pickups_received;
            }
        }
    }

    public virtual void Update()
    {
        // The waypoint changes only on a state change, so the HUD move below happens once per
        // pickup rather than every frame.
        if (!Stuff.gather_is_carrying_pickup
            && waypoint.DisplayStyle == Waypoint.Display.FullTime)
        {
            waypoint.DisplayStyle = Waypoint.Display.Off;
        }
        else
        {
            if (Stuff.gather_is_carrying_pickup
                && waypoint.DisplayStyle == Waypoint.Display.Off)
            {
                waypoint.DisplayStyle = Waypoint.Display.FullTime;
                string gather_type = Stuff.gather_type;
                if (gather_type == "GAS")
                {
                    // Places the marker 1.5 units above the empty slot the next delivery will
                    // fill.
                    HUD_scalenode.transform.position =
                        gas_empty[current_slot_count].transform.position + new Vector3(0, 1.5f, 0);
                }
                else
                {
                    if (gather_type == "FOOD")
                    {
                        HUD_scalenode.transform.position =
                            food_empty[current_slot_count].transform.position + new Vector3(0, 1.5f, 0);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
