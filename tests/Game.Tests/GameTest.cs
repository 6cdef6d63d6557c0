using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine, fresh Stuff and empty PlayerPrefs in a folder of its own.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS_DIR", prefsFolder);
		Host.Reset(typeof(Stuff));
	}

	/// <summary>A new start of the game: the engine forgets everything but what the PlayerPrefs file holds.</summary>
	protected void Restart() { Host.Reset(typeof(Stuff)); }

	public void Dispose()
	{
		Host.Reset(typeof(Stuff));
		if (Directory.Exists(prefsFolder)) Directory.Delete(prefsFolder, true);
	}
}
