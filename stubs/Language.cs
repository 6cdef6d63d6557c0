// Stand-in for the localization asset (`Language`, `LanguageCode`): each language's table is a text
// file under the game's Resources/Languages/ folder, one KEY=text line each; a missing table or key
// falls back to English.
using System.Collections.Generic;
using UnityEngine;

public struct LanguageCode
{
	readonly int value;
	LanguageCode(int value) { this.value = value; }
	static readonly Dictionary<int, string> codes = new Dictionary<int, string> {
		{ 0, "EN" }, { 199, "ZH" }, { 62, "FR" }, { 44, "DE" }, { 92, "ID" }, { 100, "IT" },
		{ 109, "JA" }, { 117, "KO" }, { 143, "PT" }, { 154, "RU" }, { 53, "ES" }, { 178, "TH" } };

	public static readonly LanguageCode EN = new LanguageCode(0), English = EN;
	public static readonly LanguageCode ZH = new LanguageCode(199), CHINESE = ZH, ChineseSimplified = ZH;
	public static readonly LanguageCode FR = new LanguageCode(62), DE = new LanguageCode(44), ID = new LanguageCode(92), IT = new LanguageCode(100);
	public static readonly LanguageCode JA = new LanguageCode(109), JAPANESE = JA, Japanese = JA;
	public static readonly LanguageCode KO = new LanguageCode(117), KOREAN = KO, Korean = KO;
	public static readonly LanguageCode PT = new LanguageCode(143), ES = new LanguageCode(53);
	public static readonly LanguageCode RU = new LanguageCode(154), RUSSIAN = RU, Russian = RU;
	public static readonly LanguageCode TH = new LanguageCode(178), THAI = TH, Thai = TH;

	public static explicit operator LanguageCode(int value) { return new LanguageCode(value); }
	public static bool operator ==(LanguageCode a, LanguageCode b) { return a.value == b.value; }
	public static bool operator !=(LanguageCode a, LanguageCode b) { return a.value != b.value; }
	public override bool Equals(object o) { return o is LanguageCode c && c.value == value; }
	public override int GetHashCode() { return value; }
	public override string ToString() { return codes.TryGetValue(value, out string code) ? code : value.ToString(); }
	internal static LanguageCode Parse(string code)
	{
		foreach (var kv in codes) if (kv.Value == code) return new LanguageCode(kv.Key);
		return EN;
	}
}

public static class Language
{
	static LanguageCode current = LanguageCode.EN;
	static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

	static Dictionary<string, string> Table(string code)
	{
		if (tables.TryGetValue(code, out var table)) return table;
		table = new Dictionary<string, string>();
		var asset = Resources.Load("Languages/" + code, typeof(TextAsset)) as TextAsset;
		if (asset != null)
			foreach (string line in asset.text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) table[line.Substring(0, eq)] = line.Substring(eq + 1).TrimEnd('\r').Replace("\\n", "\n");
			}
		return tables[code] = table;
	}

	public static void SwitchLanguage(string code) { current = LanguageCode.Parse(code); }
	public static void SwitchLanguage(LanguageCode code) { current = code; }
	public static LanguageCode CurrentLanguage() { return current; }
	public static string Get(string key)
	{
		if (Table(current.ToString()).TryGetValue(key, out string text) || Table("EN").TryGetValue(key, out text)) return text;
		return key;
	}
}
