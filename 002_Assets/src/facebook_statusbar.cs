/*
 * Refreshes the status bar only when Stuff.check_facebook_status is set, then clears the flag, so
 * each refresh needs the flag set again. Logged out shows the offline bar, and logged in shows the
 * read-only bar for permission_count 0 or the online bar for 2. Any other count leaves the bars
 * and text as they were.
 */
using System;
using UnityEngine;

[Serializable]
public class facebook_statusbar : MonoBehaviour
{
	public GameObject bar_offline;
	public GameObject bar_read_only;
	public GameObject bar_online;
	public UILabel bar_text;

	public new virtual void Update()
	{
		if (Stuff.check_facebook_status)
		{
			if (!Stuff.logged_in)
			{
				bar_offline.SetActive(true);
				bar_read_only.SetActive(false);
				bar_online.SetActive(false);
				bar_text.text = "Status:   OFFLINE";
			}
			else if (Stuff.logged_in && Stuff.permission_count == 0)
			{
				bar_offline.SetActive(false);
				bar_read_only.SetActive(true);
				bar_online.SetActive(false);
				bar_text.text = "Status:   READ ONLY  (cannot share)";
			}
			else if (Stuff.logged_in && Stuff.permission_count == 2)
			{
				bar_offline.SetActive(false);
				bar_read_only.SetActive(false);
				bar_online.SetActive(true);
				bar_text.text = "Status:   ONLINE";
			}
			Stuff.check_facebook_status = false;
		}
	}

	public new virtual void Main()
	{
	}

}
