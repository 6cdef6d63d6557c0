/*
 * Debug readout that rewrites the thistext label every frame with three ad-related counters from
 * Stuff, one per line. thistext must be assigned in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_googleplayservices : MonoBehaviour
{
	public UILabel thistext;

	public new virtual void Start()
	{
	}

	public new virtual void Update()
	{
		thistext.text = "Stuff.video_ad_rating:  " + Stuff.video_ad_rating + "\nStuff.videoad_shown_count:  " + Stuff.videoad_shown_count + "\nStuff.chartboost_debug:  " + Stuff.chartboost_debug;
	}

	public new virtual void Main()
	{
	}

}
