/*
 * Sets the game language in Awake, then opens the title screen 1.5 seconds after Start. A language
 * saved in PlayerPrefs under current_language is applied as it is. Otherwise the device's system
 * language is mapped to a two-letter code for Language.SwitchLanguage, and EN is used for any
 * language not listed. Awake runs before Start, so the language is already in place when the title
 * scene loads.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class load_warmap : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("title_screen");
    }

    public virtual void Awake()
    {
        // A saved choice wins over the device language, and its string is stored directly instead
        // of being read back from Language.
        if (PlayerPrefs.HasKey("current_language"))
        {
            Stuff.current_language = PlayerPrefs.GetString("current_language");
            Language.SwitchLanguage(Stuff.current_language);
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.English))
        {
            Language.SwitchLanguage("EN");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Chinese))
        {
            Language.SwitchLanguage("ZH");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.French))
        {
            Language.SwitchLanguage("FR");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.German))
        {
            Language.SwitchLanguage("DE");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Indonesian))
        {
            Language.SwitchLanguage("ID");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Italian))
        {
            Language.SwitchLanguage("IT");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Japanese))
        {
            Language.SwitchLanguage("JA");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Korean))
        {
            Language.SwitchLanguage("KO");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Portuguese))
        {
            Language.SwitchLanguage("PT");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Russian))
        {
            Language.SwitchLanguage("RU");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Spanish))
        {
            Language.SwitchLanguage("ES");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else if (Application.systemLanguage.Equals(SystemLanguage.Thai))
        {
            Language.SwitchLanguage("TH");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
        else
        {
            Language.SwitchLanguage("EN");
            Stuff.current_language = RuntimeServices.op_Addition(string.Empty, Language.CurrentLanguage());
        }
    }
}
