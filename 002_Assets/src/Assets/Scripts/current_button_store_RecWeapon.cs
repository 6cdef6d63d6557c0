/*
 * Jumps the store to a recommended weapon. A click records the mission-guns screen as the back
 * target. The shared Stuff.recommended_weapon number then picks one of four scroll lists (small,
 * long, heavy, melee) and a row in it. For the chosen list the code sets Stuff.current_button to
 * that list's tab name and scrolls the list by moving its Transform. It also shifts the UIPanel
 * clip window by the opposite amount and sets the SpringPanel target to the same height. Every
 * branch writes its own literal values: rows sit 160 units apart, starting at -12.5.
 */
using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_RecWeapon : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Each list has three references, assigned in the Inspector: the Transform that is moved, the
    /// UIPanel whose clipRange is shifted, and the SpringPanel whose target is set. Only the
    /// references for the chosen list are touched, so an unassigned reference fails only when a
    /// weapon from that list is recommended.
    /// </summary>
    public Transform smallguns_panel;
    public UIPanel smallguns_panel_clipping;
    public SpringPanel smallguns_panel_spring;
    public Transform longguns_panel;
    public UIPanel longguns_panel_clipping;
    public SpringPanel longguns_panel_spring;
    public Transform heavyguns_panel;
    public UIPanel heavyguns_panel_clipping;
    public SpringPanel heavyguns_panel_spring;
    public Transform melee_panel;
    public UIPanel melee_panel_clipping;
    public SpringPanel melee_panel_spring;
    /// <summary>
    /// Click handler that writes the shared navigation state first and then calls FindRecWeapon, so
    /// the current_button set there can replace whatever tab was active. switched_button is raised
    /// even when no case below matches and current_button is left as it was.
    /// </summary>
    public virtual void OnClick()
    {
        Stuff.switched_button = true;
        // The back target is the mission guns panel whichever list is opened. back_button_set is
        // cleared along with it, as every store button in these files does.
        Stuff.store_back_button = "Panel_mission_guns";
        Stuff.back_button_set = false;
        this.FindRecWeapon();
    }
    /// <summary>
    /// Maps Stuff.recommended_weapon to a list and row through a chain of literal cases. Numbers
    /// 2–7 open small guns, 8–15 long guns, 16–22 heavy guns and 27–33 melee. The row is the number
    /// minus the first number of its range. Each case writes panel y = -12.5 + 160·row and clip
    /// center y = -60 - 160·row. Any other value, including 0, 1 and 23–26, matches no case, so
    /// nothing moves and Stuff.current_button keeps its earlier value.
    /// </summary>
    public virtual void FindRecWeapon()
    {
        // Read once into a local so every comparison below tests the same value.
        int recommended_weapon = Stuff.recommended_weapon;
        if (recommended_weapon == 2)
        {
            // Names the tab to show for this list, shared through Stuff.
            Stuff.current_button = "buttontop_smallguns";
            // localPosition returns a copy of the Vector3, so y is changed on the local and the
            // whole vector is written back, and x and z keep their current values. Number 2 is row
            // 0, the top of the list at -12.5.
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = -12.5f;
            this.smallguns_panel.localPosition = position;
            // The clip center moves by the opposite amount, so position.y + clipRange.y stays
            // -72.5 in every case (-12.5 + -60 here). The clip window therefore moves back by as
            // much as the content moved and stays put relative to the parent while the list
            // scrolls. Only y is changed; x, z and w keep their values, using the same
            // copy-and-write-back pattern as the position.
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -60;
            this.smallguns_panel_clipping.clipRange = clipRange;
            // target is written in place, unlike the two values above. It matches the new
            // position, so the spring, if it is active, has no distance left to pull the list
            // toward an older height.
            this.smallguns_panel_spring.target.y = -12.5f;
        }
        else if (recommended_weapon == 3)
        {
            // Number 3 is row 1, 160 units further down the list: y is 147.5 and the clip center
            // is -220.
            Stuff.current_button = "buttontop_smallguns";
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = 147.5f;
            this.smallguns_panel.localPosition = position;
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -220;
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = 147.5f;
        }
        else if (recommended_weapon == 4)
        {
            Stuff.current_button = "buttontop_smallguns";
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = 307.5f;
            this.smallguns_panel.localPosition = position;
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -380;
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = 307.5f;
        }
        else if (recommended_weapon == 5)
        {
            Stuff.current_button = "buttontop_smallguns";
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = 467.5f;
            this.smallguns_panel.localPosition = position;
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -540;
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = 467.5f;
        }
        else if (recommended_weapon == 6)
        {
            Stuff.current_button = "buttontop_smallguns";
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = 627.5f;
            this.smallguns_panel.localPosition = position;
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -700;
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = 627.5f;
        }
        else if (recommended_weapon == 7)
        {
            // Row 5, the last small-guns case: -12.5 + 160·5 = 787.5 and -60 - 800 = -860.
            Stuff.current_button = "buttontop_smallguns";
            Vector3 position = this.smallguns_panel.localPosition;
            position.y = 787.5f;
            this.smallguns_panel.localPosition = position;
            Vector4 clipRange = this.smallguns_panel_clipping.clipRange;
            clipRange.y = -860;
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = 787.5f;
        }
        else if (recommended_weapon == 8)
        {
            // Long guns start again at row 0 with the same numbers as case 2; only the list and
            // the tab name differ. This list has eight cases, 8 through 15.
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = -12.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -60;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = -12.5f;
        }
        else if (recommended_weapon == 9)
        {
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 147.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -220;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 147.5f;
        }
        else if (recommended_weapon == 10)
        {
            // Worked case: 10 - 8 gives row 2, so y = -12.5 + 320 = 307.5 and clip y = -60 - 320 =
            // -380.
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 307.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -380;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 307.5f;
        }
        else if (recommended_weapon == 11)
        {
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 467.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -540;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 467.5f;
        }
        else if (recommended_weapon == 12)
        {
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 627.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -700;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 627.5f;
        }
        else if (recommended_weapon == 13)
        {
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 787.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -860;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 787.5f;
        }
        else if (recommended_weapon == 14)
        {
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 947.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -1020;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 947.5f;
        }
        else if (recommended_weapon == 15)
        {
            // Row 7, the deepest row in any list here, at 1107.5 with a clip center of -1180.
            Stuff.current_button = "buttontop_longguns";
            Vector3 position = this.longguns_panel.localPosition;
            position.y = 1107.5f;
            this.longguns_panel.localPosition = position;
            Vector4 clipRange = this.longguns_panel_clipping.clipRange;
            clipRange.y = -1180;
            this.longguns_panel_clipping.clipRange = clipRange;
            this.longguns_panel_spring.target.y = 1107.5f;
        }
        else if (recommended_weapon == 16)
        {
            // Heavy guns cover numbers 16 through 22, seven rows, ending at 947.5.
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = -12.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -60;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = -12.5f;
        }
        else if (recommended_weapon == 17)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 147.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -220;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 147.5f;
        }
        else if (recommended_weapon == 18)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 307.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -380;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 307.5f;
        }
        else if (recommended_weapon == 19)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 467.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -540;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 467.5f;
        }
        else if (recommended_weapon == 20)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 627.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -700;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 627.5f;
        }
        else if (recommended_weapon == 21)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 787.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -860;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 787.5f;
        }
        else if (recommended_weapon == 22)
        {
            Stuff.current_button = "buttontop_heavyguns";
            Vector3 position = this.heavyguns_panel.localPosition;
            position.y = 947.5f;
            this.heavyguns_panel.localPosition = position;
            Vector4 clipRange = this.heavyguns_panel_clipping.clipRange;
            clipRange.y = -1020;
            this.heavyguns_panel_clipping.clipRange = clipRange;
            this.heavyguns_panel_spring.target.y = 947.5f;
        }
        else if (recommended_weapon == 27)
        {
            // Melee begins at 27, and numbers 23 to 26, between the heavy and melee ranges, reach
            // no case. Melee has seven rows, 27 through 33.
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = -12.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -60;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = -12.5f;
        }
        else if (recommended_weapon == 28)
        {
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 147.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -220;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 147.5f;
        }
        else if (recommended_weapon == 29)
        {
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 307.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -380;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 307.5f;
        }
        else if (recommended_weapon == 30)
        {
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 467.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -540;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 467.5f;
        }
        else if (recommended_weapon == 31)
        {
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 627.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -700;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 627.5f;
        }
        else if (recommended_weapon == 32)
        {
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 787.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -860;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 787.5f;
        }
        else if (recommended_weapon == 33)
        {
            // 33 is the highest number handled; anything above it leaves every list where it is.
            Stuff.current_button = "buttontop_melee";
            Vector3 position = this.melee_panel.localPosition;
            position.y = 947.5f;
            this.melee_panel.localPosition = position;
            Vector4 clipRange = this.melee_panel_clipping.clipRange;
            clipRange.y = -1020;
            this.melee_panel_clipping.clipRange = clipRange;
            this.melee_panel_spring.target.y = 947.5f;
        }
    }
    public virtual void Main()
    {
    }
}
