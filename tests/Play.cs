using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh from the example's scene, with its own preferences file, offline.
/// </summary>
public abstract class Play : IDisposable
{
	protected Play()
	{
		PlayerPrefs.file = Path.GetTempFileName();
		Environment.SetEnvironmentVariable("WWW_SERVER", "http://127.0.0.1:9");
		Scene.Build();
		Engine.Run(0.1f);
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.file);
	}

	/// <summary>Types the name, OK, and closes the tutorial prompt.</summary>
	protected static void Start(string name = "ABCDE")
	{
		foreach (char key in name)
			Host.Touch(key.ToString());
		Host.Touch("OK");
		Host.Touch("tutorial_close");
	}

	/// <summary>Quits, then starts the program again on the saved file, read from disk.</summary>
	protected static void Restart()
	{
		Engine.Quit();
		string copy = PlayerPrefs.file + "2";
		File.Copy(PlayerPrefs.file, copy, true);
		File.Delete(PlayerPrefs.file);
		PlayerPrefs.file = copy;
		Scene.Build();
		Engine.Run(0.1f);
	}

	protected static T Get<T>(string name)
	{
		return Host.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Get<GlobalText>(name).Get();
	}
}
