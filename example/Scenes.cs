// The start's scenes: the objects that each scene's scripts look up, wired as the Inspector would.
using System;
using UnityEngine;

public static class Scenes
{
	public static readonly string[] FontNames = { "english_font", "korean_font", "japanese_font", "russian_font", "thai_font", "chinese_font" };

	public static void Register()
	{
		Host.OnLoad("title_screen", TitleScreen);
		Host.OnLoad("war_map", () => Host.Create("war_map"));
		Host.OnLoad("tutorial", () => Host.Create("tutorial"));
	}

	/// <summary>The first scene: the splash screen picks the language and loads the title.</summary>
	public static void Splash()
	{
		GameObject root = Host.Create("splash_screen", typeof(load_warmap), typeof(localization_splashscreen));
		var localization = root.GetComponent<localization_splashscreen>();
		localization.presents = Label("splash_screen/presents", "presents");
		localization.loading = Label("splash_screen/loading", "Loading");
		Label("splash_screen/company", "Northwind Games");
		WireFonts(localization);
	}

	public static void TitleScreen()
	{
		GameObject root = Host.Create("title_screen", typeof(localization_titlescreen), typeof(load_warmap_screen));
		var localization = root.GetComponent<localization_titlescreen>();
		localization.copyright = Label("title_screen/copyright", " 2014 Northwind Games Inc");
		localization.loading = Label("title_screen/loading", "Loading");
		WireFonts(localization);
	}

	public static UILabel Label(string path, string text)
	{
		var label = Host.Create(path, typeof(UILabel)).GetComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>Fills every public UIFont field named like "korean_font" with a font object of that name.</summary>
	public static void WireFonts(MonoBehaviour script)
	{
		foreach (string name in FontNames)
		{
			var field = script.GetType().GetField(name);
			if (field != null) field.SetValue(script, Host.Create("fonts/" + name, typeof(UIFont)).GetComponent<UIFont>());
		}
	}
}
