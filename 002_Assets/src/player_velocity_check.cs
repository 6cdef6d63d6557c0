/*
 * Guards the player's height against sudden jumps. Every 0.3 s after a 1 s delay, Check_Ypos
 * compares the current y with the last sample. Four or more steady samples in a row, each changing
 * less than 0.2, record a stable height. A jump of more than 2 either puts a fallen player back
 * just above that height, or returns a rising player to the previous y and zeroes ImpactReceiver's
 * vertical impulse. Update writes these values to a GUIText every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class player_velocity_check : MonoBehaviour
{
    public CharacterController player_controller;
    public ImpactReceiver impact_controller;
    public float player_Ypos_current;
    public float player_Ypos_previous;
    public float player_Ypos_stable;
    public float y_difference;
    public int Ypos_check_count;
    public float level_bottom;
    public GUIText text;

    public void Awake()
    {
        player_controller = GetComponent(typeof(CharacterController)) as CharacterController;
        impact_controller = GetComponent(typeof(ImpactReceiver)) as ImpactReceiver;
    }

    public void Start()
    {
        // Seeds the previous sample so the first check measures against the starting height.
        player_Ypos_previous = player_controller.transform.position.y;
        InvokeRepeating("Check_Ypos", 1, 0.3f);
    }

    public void Update()
    {
        text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("player velocity: \n", player_controller.velocity), "\nplayer position: \n"), player_controller.transform.position), "\ncurrent y: \n"), player_Ypos_current), "\ny difference:  "), y_difference.ToString("f3")), "\nStable Position at:  "), player_Ypos_stable);
    }

    public void Check_Ypos()
    {
        player_Ypos_current = player_controller.transform.position.y;
        y_difference = Mathf.Abs(player_Ypos_current - player_Ypos_previous);

        if (y_difference < 0.2f)
            Ypos_check_count++;
        else
            Ypos_check_count = 0;

        // level_bottom is taken only while it is still 0, after three steady samples, so it keeps
        // the first resting height.
        if (level_bottom == 0 && Ypos_check_count >= 3)
            level_bottom = player_Ypos_current;

        if (Ypos_check_count >= 4)
            player_Ypos_stable = player_Ypos_current;

        // Example: with stable at 1.0, previous at 1.0 and current at -2.0, the difference is 3,
        // so the player is moved to y 1.2.
        if (y_difference > 2 && player_Ypos_current < player_Ypos_stable)
        {
            Vector3 position = player_controller.transform.position;
            position.y = player_Ypos_stable + 0.2f;
            player_controller.transform.position = position;
        }
        else if (y_difference > 2 && player_Ypos_current > player_Ypos_stable)
        {
            Vector3 position = player_controller.transform.position;
            position.y = player_Ypos_previous;
            player_controller.transform.position = position;
            impact_controller.impact.y = 0;
        }

        player_Ypos_previous = player_Ypos_current;
    }

    public void Main()
    {
    }
}
