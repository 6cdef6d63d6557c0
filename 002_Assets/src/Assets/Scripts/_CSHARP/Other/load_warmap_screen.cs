/*
 * Waits one second. If PlayerPrefs has a "data" key, it loads the save and opens war_map after
 * another second; otherwise it opens tutorial after 2.5 more seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class load_warmap_screen : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        if (PlayerPrefs.HasKey("data"))
        {
            MasterSave.Load();
            yield return new WaitForSeconds(1f);
            Application.LoadLevel("war_map");
        }
        else
        {
            yield return new WaitForSeconds(2.5f);
            Application.LoadLevel("tutorial");
        }
    }
}
