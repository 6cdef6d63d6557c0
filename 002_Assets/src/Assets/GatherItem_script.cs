/*
 * A gatherable item for gas, food or meds missions. Start picks the matching carried-item model
 * under the player's camera and the item's own waypoint. When the player enters while empty-handed
 * and the item's gatherItem_object name equals the mission's gather type, the item sets the shared
 * carrying flag and shows the carried model. It then plays its sound at its own position and
 * destroys itself. Update shows the waypoint only while nothing is carried and the item matches
 * the mission.
 */
using System;
using UnityEngine;

[Serializable]
public class GatherItem_script : MonoBehaviour
{
    public GameObject gatherItem_HUD;

    public GameObject gatherItem_object;

    public GameObject item_renderer;

    public Waypoint waypoint;

    public GatherItem_script()
    {
    }

    public virtual void Start()
    {
        string gather_type = Stuff.gather_type;
        if (gather_type == "GAS")
        {
            item_renderer =
                GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/gas");
        }
        else
        {
            if (gather_type == "FOOD")
            {
                item_renderer =
                    GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/food");
            }
            else
            {
                if (gather_type == "MEDS")
                {
                    item_renderer =
                        GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/meds");
                }
            }
        }
        waypoint =
            (Waypoint)
            this.transform.Find("Gather_icon").GetComponent(typeof (Waypoint));
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (collisionInfo.transform.tag == "Player")
        {
            if (!Stuff.gather_is_carrying_pickup)
            {
                // Matching compares the gather type string with a GameObject name, so that object
                // must be named exactly "GAS", "FOOD" or "MEDS".
                if (Stuff.gather_type == gatherItem_object.name)
                {
                    // Disabling the trigger stops a repeat pickup before Destroy takes effect at
                    // the end of the frame.
                    this.collider.enabled = false;
                    Stuff.gather_is_carrying_pickup = true;
                    item_renderer.renderer.enabled = true;
                    AudioSource.PlayClipAtPoint(this.audio.clip, this.transform.position); //outlives the item
                    UnityEngine.Object.Destroy(this.gameObject);
                }
            }
        }
    }

    public virtual void Update()
    {
        // Waypoint toggling is skipped entirely when no HUD object is assigned.
        if (gatherItem_HUD)
        {
            if (Stuff.gather_is_carrying_pickup
                && waypoint.DisplayStyle == Waypoint.Display.FullTime)
            {
                waypoint.DisplayStyle = Waypoint.Display.Off;
            }
            else
            {
                if (!Stuff.gather_is_carrying_pickup
                    && waypoint.DisplayStyle == Waypoint.Display.Off
                    && Stuff.gather_type == gatherItem_object.name)
                {
                    waypoint.DisplayStyle = Waypoint.Display.FullTime;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
