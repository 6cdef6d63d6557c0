/*
 * Decides at each scene start whether to show an ad, using counters and flags shared through
 * Stuff. The else-if chain first adjusts show_ad_counter according to mg_player_array[0]. An ad
 * then appears only when the counter is 1, mg_bin_array[1] differs from a fixed value and no
 * level-up is pending. Ads rotate between the house panel, a skipped slot and a Unity video, and
 * the house panel is the fallback when no video is ready.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class load_ad : MonoBehaviour
{
    public GameObject panel_google;

    public GameObject blocker;

    public GameObject panel_house_ad;

    public virtual System.Collections.IEnumerator Start()
    {
        // Writing 900 into element 18 stops this branch from firing again.
        if (
            (
                ((int)Stuff.mg_player_array[(int)12]) > 19
                && ((int)Stuff.mg_player_array[(int)18]) != 900
            ) 
            && ((int)Stuff.show_ad_counter) != 1
        )
        {
            Stuff.mg_player_array[(int)18] = 900;
            panel_google.transform.localPosition = new Vector3((float)150, (float)0, (float)-20);
        }

        // At 1000 or below the counter cycles 0, 1, 2 and back to 0, so every other load shows an
        // ad. On first boot it is set to 2, so neither this load nor the next one shows an ad.
        if (((int)Stuff.mg_player_array[(int)0]) <= 1000)
        {
            if (Stuff.just_booted_up)
            {
                Stuff.show_ad_counter = (int)2;
                Stuff.just_booted_up = false;
            }
            else if (((int)Stuff.show_ad_counter) > 1)
            {
                Stuff.show_ad_counter = (int)0;
            }
        }
        else if (
            (
                ((int)Stuff.mg_player_array[(int)0]) > 1000
                && ((int)Stuff.mg_player_array[(int)0]) < 7000
            ) 
            && ((int)Stuff.show_ad_counter) > 1
        )
        {
            Stuff.show_ad_counter = (int)0;
        }
        else if (((int)Stuff.mg_player_array[(int)0]) >= 7000)
        {
            // From 7000 up, every load after the first boot forces the counter to 1, so each of
            // those loads can show an ad.
            if (Stuff.just_booted_up)
            {
                Stuff.show_ad_counter = (int)0;
                Stuff.just_booted_up = false;
            }
            else
            {
                Stuff.show_ad_counter = (int)1;
            }
        }
        else if (((int)Stuff.show_ad_counter) > 2)
        {
            Stuff.show_ad_counter = (int)0;
        }
        if (
            (
                ((int)Stuff.show_ad_counter) == 1 
                && ((int)Stuff.mg_bin_array[(int)1]) != 73896123
            ) 
            && !Stuff.is_levelup
        )
        {
            Stuff.ad_shown = true;
            Stuff.show_ad_counter = (int) (((int)Stuff.show_ad_counter) + 1);
            if (
                Stuff.show_1stboot_house_ad 
                && Stuff.there_is_new_game
            )
            {
                Stuff.show_1stboot_house_ad = false;
                panel_house_ad.transform.localPosition = new Vector3((float)0, (float)-35, (float)-20);
            }
            else if (Stuff.chartboost_ad_toggle)
            {
                Stuff.chartboost_ad_toggle = false;
            }
            else
            {
                Stuff.chartboost_ad_toggle = true;
                ShowUnityAd();
            }
        }
        else
        {
            Stuff.ad_shown = false;
            // The counter only advances if this object still exists 0.3 s later.
            yield return new WaitForSeconds(0.30f);
            Stuff.show_ad_counter = (int) (((int)Stuff.show_ad_counter) + 1);
        }
    }

    public virtual void ShowUnityAd()
    {
        if (Stuff.is_videoAd_intsl_ready)
        {
            UnityAds_Control.ShowVideo_Intsl();
        }
        else
        {
            panel_house_ad.transform.localPosition = new Vector3((float)0, (float)-35, (float)-20);
        }
    }
}
