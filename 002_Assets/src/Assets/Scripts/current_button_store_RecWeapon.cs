using System;
using UnityEngine;
[System.Serializable]
public class current_button_store_RecWeapon : UnityEngine.MonoBehaviour
{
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
    public virtual void OnClick()
    {
        Stuff.switched_button = true;
        Stuff.store_back_button = "Panel_mission_guns";
        Stuff.back_button_set = false;
        this.FindRecWeapon();
    }
    public virtual void FindRecWeapon()
    {
        int num = Stuff.recommended_weapon;
        float y;
        Vector3 vector;
        int num2;
        Vector4 clipRange;
        float y2;
        Vector3 vector2;
        int num3;
        Vector4 clipRange2;
        float y3;
        Vector3 vector3;
        int num4;
        Vector4 clipRange3;
        float y4;
        Vector3 vector4;
        int num5;
        Vector4 clipRange4;
        float y5;
        Vector3 vector5;
        int num6;
        Vector4 clipRange5;
        float y6;
        Vector3 vector6;
        int num7;
        Vector4 clipRange6;
        float y7;
        Vector3 vector7;
        int num8;
        Vector4 clipRange7;
        float y8;
        Vector3 vector8;
        int num9;
        Vector4 clipRange8;
        float y9;
        Vector3 vector9;
        int num10;
        Vector4 clipRange9;
        float y10;
        Vector3 vector10;
        int num11;
        Vector4 clipRange10;
        float y11;
        Vector3 vector11;
        int num12;
        Vector4 clipRange11;
        float y12;
        Vector3 vector12;
        int num13;
        Vector4 clipRange12;
        float y13;
        Vector3 vector13;
        int num14;
        Vector4 clipRange13;
        float y14;
        Vector3 vector14;
        int num15;
        Vector4 clipRange14;
        float y15;
        Vector3 vector15;
        int num16;
        Vector4 clipRange15;
        float y16;
        Vector3 vector16;
        int num17;
        Vector4 clipRange16;
        float y17;
        Vector3 vector17;
        int num18;
        Vector4 clipRange17;
        float y18;
        Vector3 vector18;
        int num19;
        Vector4 clipRange18;
        float y19;
        Vector3 vector19;
        int num20;
        Vector4 clipRange19;
        float y20;
        Vector3 vector20;
        int num21;
        Vector4 clipRange20;
        float y21;
        Vector3 vector21;
        int num22;
        Vector4 clipRange21;
        float y22;
        Vector3 vector22;
        int num23;
        Vector4 clipRange22;
        float y23;
        Vector3 vector23;
        int num24;
        Vector4 clipRange23;
        float y24;
        Vector3 vector24;
        int num25;
        Vector4 clipRange24;
        float y25;
        Vector3 vector25;
        int num26;
        Vector4 clipRange25;
        float y26;
        Vector3 vector26;
        int num27;
        Vector4 clipRange26;
        float y27;
        Vector3 vector27;
        int num28;
        Vector4 clipRange27;
        float y28;
        Vector3 vector28;
        int num29;
        Vector4 clipRange28;
        if (num == 2)
        {
            Stuff.current_button = "buttontop_smallguns";
            y = -12.5f;
            vector = this.smallguns_panel.localPosition;
            float num_vec3_y = (vector.y = y);
            this.smallguns_panel.localPosition = vector;
            num2 = -60;
            clipRange = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y = (clipRange.y = (float)num2);
            this.smallguns_panel_clipping.clipRange = clipRange;
            this.smallguns_panel_spring.target.y = -12.5f;
        }
        else if (num == 3)
        {
            Stuff.current_button = "buttontop_smallguns";
            y2 = 147.5f;
            vector2 = this.smallguns_panel.localPosition;
            float num_vec3_y2 = (vector2.y = y2);
            this.smallguns_panel.localPosition = vector2;
            num3 = -220;
            clipRange2 = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y2 = (clipRange2.y = (float)num3);
            this.smallguns_panel_clipping.clipRange = clipRange2;
            this.smallguns_panel_spring.target.y = 147.5f;
        }
        else if (num == 4)
        {
            Stuff.current_button = "buttontop_smallguns";
            y3 = 307.5f;
            vector3 = this.smallguns_panel.localPosition;
            float num_vec3_y3 = (vector3.y = y3);
            this.smallguns_panel.localPosition = vector3;
            num4 = -380;
            clipRange3 = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y3 = (clipRange3.y = (float)num4);
            this.smallguns_panel_clipping.clipRange = clipRange3;
            this.smallguns_panel_spring.target.y = 307.5f;
        }
        else if (num == 5)
        {
            Stuff.current_button = "buttontop_smallguns";
            y4 = 467.5f;
            vector4 = this.smallguns_panel.localPosition;
            float num_vec3_y4 = (vector4.y = y4);
            this.smallguns_panel.localPosition = vector4;
            num5 = -540;
            clipRange4 = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y4 = (clipRange4.y = (float)num5);
            this.smallguns_panel_clipping.clipRange = clipRange4;
            this.smallguns_panel_spring.target.y = 467.5f;
        }
        else if (num == 6)
        {
            Stuff.current_button = "buttontop_smallguns";
            y5 = 627.5f;
            vector5 = this.smallguns_panel.localPosition;
            float num_vec3_y5 = (vector5.y = y5);
            this.smallguns_panel.localPosition = vector5;
            num6 = -700;
            clipRange5 = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y5 = (clipRange5.y = (float)num6);
            this.smallguns_panel_clipping.clipRange = clipRange5;
            this.smallguns_panel_spring.target.y = 627.5f;
        }
        else if (num == 7)
        {
            Stuff.current_button = "buttontop_smallguns";
            y6 = 787.5f;
            vector6 = this.smallguns_panel.localPosition;
            float num_vec3_y6 = (vector6.y = y6);
            this.smallguns_panel.localPosition = vector6;
            num7 = -860;
            clipRange6 = this.smallguns_panel_clipping.clipRange;
            float num_vec4_y6 = (clipRange6.y = (float)num7);
            this.smallguns_panel_clipping.clipRange = clipRange6;
            this.smallguns_panel_spring.target.y = 787.5f;
        }
        else if (num == 8)
        {
            Stuff.current_button = "buttontop_longguns";
            y7 = -12.5f;
            vector7 = this.longguns_panel.localPosition;
            float num_vec3_y7 = (vector7.y = y7);
            this.longguns_panel.localPosition = vector7;
            num8 = -60;
            clipRange7 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y7 = (clipRange7.y = (float)num8);
            this.longguns_panel_clipping.clipRange = clipRange7;
            this.longguns_panel_spring.target.y = -12.5f;
        }
        else if (num == 9)
        {
            Stuff.current_button = "buttontop_longguns";
            y8 = 147.5f;
            vector8 = this.longguns_panel.localPosition;
            float num_vec3_y8 = (vector8.y = y8);
            this.longguns_panel.localPosition = vector8;
            num9 = -220;
            clipRange8 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y8 = (clipRange8.y = (float)num9);
            this.longguns_panel_clipping.clipRange = clipRange8;
            this.longguns_panel_spring.target.y = 147.5f;
        }
        else if (num == 10)
        {
            Stuff.current_button = "buttontop_longguns";
            y9 = 307.5f;
            vector9 = this.longguns_panel.localPosition;
            float num_vec3_y9 = (vector9.y = y9);
            this.longguns_panel.localPosition = vector9;
            num10 = -380;
            clipRange9 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y9 = (clipRange9.y = (float)num10);
            this.longguns_panel_clipping.clipRange = clipRange9;
            this.longguns_panel_spring.target.y = 307.5f;
        }
        else if (num == 11)
        {
            Stuff.current_button = "buttontop_longguns";
            y10 = 467.5f;
            vector10 = this.longguns_panel.localPosition;
            float num_vec3_y10 = (vector10.y = y10);
            this.longguns_panel.localPosition = vector10;
            num11 = -540;
            clipRange10 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y10 = (clipRange10.y = (float)num11);
            this.longguns_panel_clipping.clipRange = clipRange10;
            this.longguns_panel_spring.target.y = 467.5f;
        }
        else if (num == 12)
        {
            Stuff.current_button = "buttontop_longguns";
            y11 = 627.5f;
            vector11 = this.longguns_panel.localPosition;
            float num_vec3_y11 = (vector11.y = y11);
            this.longguns_panel.localPosition = vector11;
            num12 = -700;
            clipRange11 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y11 = (clipRange11.y = (float)num12);
            this.longguns_panel_clipping.clipRange = clipRange11;
            this.longguns_panel_spring.target.y = 627.5f;
        }
        else if (num == 13)
        {
            Stuff.current_button = "buttontop_longguns";
            y12 = 787.5f;
            vector12 = this.longguns_panel.localPosition;
            float num_vec3_y12 = (vector12.y = y12);
            this.longguns_panel.localPosition = vector12;
            num13 = -860;
            clipRange12 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y12 = (clipRange12.y = (float)num13);
            this.longguns_panel_clipping.clipRange = clipRange12;
            this.longguns_panel_spring.target.y = 787.5f;
        }
        else if (num == 14)
        {
            Stuff.current_button = "buttontop_longguns";
            y13 = 947.5f;
            vector13 = this.longguns_panel.localPosition;
            float num_vec3_y13 = (vector13.y = y13);
            this.longguns_panel.localPosition = vector13;
            num14 = -1020;
            clipRange13 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y13 = (clipRange13.y = (float)num14);
            this.longguns_panel_clipping.clipRange = clipRange13;
            this.longguns_panel_spring.target.y = 947.5f;
        }
        else if (num == 15)
        {
            Stuff.current_button = "buttontop_longguns";
            y14 = 1107.5f;
            vector14 = this.longguns_panel.localPosition;
            float num_vec3_y14 = (vector14.y = y14);
            this.longguns_panel.localPosition = vector14;
            num15 = -1180;
            clipRange14 = this.longguns_panel_clipping.clipRange;
            float num_vec4_y14 = (clipRange14.y = (float)num15);
            this.longguns_panel_clipping.clipRange = clipRange14;
            this.longguns_panel_spring.target.y = 1107.5f;
        }
        else if (num == 16)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y15 = -12.5f;
            vector15 = this.heavyguns_panel.localPosition;
            float num_vec3_y15 = (vector15.y = y15);
            this.heavyguns_panel.localPosition = vector15;
            num16 = -60;
            clipRange15 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y15 = (clipRange15.y = (float)num16);
            this.heavyguns_panel_clipping.clipRange = clipRange15;
            this.heavyguns_panel_spring.target.y = -12.5f;
        }
        else if (num == 17)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y16 = 147.5f;
            vector16 = this.heavyguns_panel.localPosition;
            float num_vec3_y16 = (vector16.y = y16);
            this.heavyguns_panel.localPosition = vector16;
            num17 = -220;
            clipRange16 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y16 = (clipRange16.y = (float)num17);
            this.heavyguns_panel_clipping.clipRange = clipRange16;
            this.heavyguns_panel_spring.target.y = 147.5f;
        }
        else if (num == 18)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y17 = 307.5f;
            vector17 = this.heavyguns_panel.localPosition;
            float num_vec3_y17 = (vector17.y = y17);
            this.heavyguns_panel.localPosition = vector17;
            num18 = -380;
            clipRange17 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y17 = (clipRange17.y = (float)num18);
            this.heavyguns_panel_clipping.clipRange = clipRange17;
            this.heavyguns_panel_spring.target.y = 307.5f;
        }
        else if (num == 19)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y18 = 467.5f;
            vector18 = this.heavyguns_panel.localPosition;
            float num_vec3_y18 = (vector18.y = y18);
            this.heavyguns_panel.localPosition = vector18;
            num19 = -540;
            clipRange18 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y18 = (clipRange18.y = (float)num19);
            this.heavyguns_panel_clipping.clipRange = clipRange18;
            this.heavyguns_panel_spring.target.y = 467.5f;
        }
        else if (num == 20)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y19 = 627.5f;
            vector19 = this.heavyguns_panel.localPosition;
            float num_vec3_y19 = (vector19.y = y19);
            this.heavyguns_panel.localPosition = vector19;
            num20 = -700;
            clipRange19 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y19 = (clipRange19.y = (float)num20);
            this.heavyguns_panel_clipping.clipRange = clipRange19;
            this.heavyguns_panel_spring.target.y = 627.5f;
        }
        else if (num == 21)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y20 = 787.5f;
            vector20 = this.heavyguns_panel.localPosition;
            float num_vec3_y20 = (vector20.y = y20);
            this.heavyguns_panel.localPosition = vector20;
            num21 = -860;
            clipRange20 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y20 = (clipRange20.y = (float)num21);
            this.heavyguns_panel_clipping.clipRange = clipRange20;
            this.heavyguns_panel_spring.target.y = 787.5f;
        }
        else if (num == 22)
        {
            Stuff.current_button = "buttontop_heavyguns";
            y21 = 947.5f;
            vector21 = this.heavyguns_panel.localPosition;
            float num_vec3_y21 = (vector21.y = y21);
            this.heavyguns_panel.localPosition = vector21;
            num22 = -1020;
            clipRange21 = this.heavyguns_panel_clipping.clipRange;
            float num_vec4_y21 = (clipRange21.y = (float)num22);
            this.heavyguns_panel_clipping.clipRange = clipRange21;
            this.heavyguns_panel_spring.target.y = 947.5f;
        }
        else if (num == 27)
        {
            Stuff.current_button = "buttontop_melee";
            y22 = -12.5f;
            vector22 = this.melee_panel.localPosition;
            float num_vec3_y22 = (vector22.y = y22);
            this.melee_panel.localPosition = vector22;
            num23 = -60;
            clipRange22 = this.melee_panel_clipping.clipRange;
            float num_vec4_y22 = (clipRange22.y = (float)num23);
            this.melee_panel_clipping.clipRange = clipRange22;
            this.melee_panel_spring.target.y = -12.5f;
        }
        else if (num == 28)
        {
            Stuff.current_button = "buttontop_melee";
            y23 = 147.5f;
            vector23 = this.melee_panel.localPosition;
            float num_vec3_y23 = (vector23.y = y23);
            this.melee_panel.localPosition = vector23;
            num24 = -220;
            clipRange23 = this.melee_panel_clipping.clipRange;
            float num_vec4_y23 = (clipRange23.y = (float)num24);
            this.melee_panel_clipping.clipRange = clipRange23;
            this.melee_panel_spring.target.y = 147.5f;
        }
        else if (num == 29)
        {
            Stuff.current_button = "buttontop_melee";
            y24 = 307.5f;
            vector24 = this.melee_panel.localPosition;
            float num_vec3_y24 = (vector24.y = y24);
            this.melee_panel.localPosition = vector24;
            num25 = -380;
            clipRange24 = this.melee_panel_clipping.clipRange;
            float num_vec4_y24 = (clipRange24.y = (float)num25);
            this.melee_panel_clipping.clipRange = clipRange24;
            this.melee_panel_spring.target.y = 307.5f;
        }
        else if (num == 30)
        {
            Stuff.current_button = "buttontop_melee";
            y25 = 467.5f;
            vector25 = this.melee_panel.localPosition;
            float num_vec3_y25 = (vector25.y = y25);
            this.melee_panel.localPosition = vector25;
            num26 = -540;
            clipRange25 = this.melee_panel_clipping.clipRange;
            float num_vec4_y25 = (clipRange25.y = (float)num26);
            this.melee_panel_clipping.clipRange = clipRange25;
            this.melee_panel_spring.target.y = 467.5f;
        }
        else if (num == 31)
        {
            Stuff.current_button = "buttontop_melee";
            y26 = 627.5f;
            vector26 = this.melee_panel.localPosition;
            float num_vec3_y26 = (vector26.y = y26);
            this.melee_panel.localPosition = vector26;
            num27 = -700;
            clipRange26 = this.melee_panel_clipping.clipRange;
            float num_vec4_y26 = (clipRange26.y = (float)num27);
            this.melee_panel_clipping.clipRange = clipRange26;
            this.melee_panel_spring.target.y = 627.5f;
        }
        else if (num == 32)
        {
            Stuff.current_button = "buttontop_melee";
            y27 = 787.5f;
            vector27 = this.melee_panel.localPosition;
            float num_vec3_y27 = (vector27.y = y27);
            this.melee_panel.localPosition = vector27;
            num28 = -860;
            clipRange27 = this.melee_panel_clipping.clipRange;
            float num_vec4_y27 = (clipRange27.y = (float)num28);
            this.melee_panel_clipping.clipRange = clipRange27;
            this.melee_panel_spring.target.y = 787.5f;
        }
        else if (num == 33)
        {
            Stuff.current_button = "buttontop_melee";
            y28 = 947.5f;
            vector28 = this.melee_panel.localPosition;
            float num_vec3_y28 = (vector28.y = y28);
            this.melee_panel.localPosition = vector28;
            num29 = -1020;
            clipRange28 = this.melee_panel_clipping.clipRange;
            float num_vec4_y28 = (clipRange28.y = (float)num29);
            this.melee_panel_clipping.clipRange = clipRange28;
            this.melee_panel_spring.target.y = 947.5f;
        }
    }
    public virtual void Main()
    {
    }
}
