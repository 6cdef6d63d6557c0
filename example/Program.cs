// The start: does what Unity does when the game is launched. It builds the splash scene, runs frames,
// builds each scene that the scripts load, and prints the scenes passed through and the labels shown.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Scenes.Register();
		Host.Scene("splash_screen", Scenes.Splash);
		Host.Step();
		int printed = 0;
		PrintScene();
		while (Time.realtimeSinceStartup < 60f)
		{
			Host.Step();
			if (Host.LevelsLoaded.Count == printed) continue;
			Host.Step();
			PrintScene();
			if (Application.loadedLevelName == "war_map" || Application.loadedLevelName == "tutorial") return Errors();
		}
		Console.WriteLine("No war map or tutorial reached.");
		Errors();
		return 1;

		int Errors()
		{
			var errors = Host.Log.Where(line => line.StartsWith("Error") || line.StartsWith("Exception")).ToList();
			errors.ForEach(Console.WriteLine);
			return errors.Count == 0 ? 0 : 1;
		}

		void PrintScene()
		{
			printed = Host.LevelsLoaded.Count;
			Console.WriteLine("[" + Time.time.ToString("F2") + " s] scene " + Application.loadedLevelName + " (language " + Language.CurrentLanguage() + ")");
			foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
				Console.WriteLine("  label " + label.name + ": \"" + label.text + "\" font " + (label.font ? label.font.name : "none"));
		}
	}
}
