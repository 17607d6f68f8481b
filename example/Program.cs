/*
 * Runs the game from the console. It builds the scene once and lets five frames pass so Awake and
 * Start run. Then it reads one command per line until end of input or quit. Unknown names and
 * unparsable numbers print their message and the loop goes on; any other exception ends the
 * program.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game: builds the scene, runs its frames and reads typed lines, one command each.
/// </summary>
public static class Program
{
	const string help = "commands: touch NAME | drag NAME DX DY | send NAME METHOD [ARGS] | wait SECONDS | show | quit";

	public static void Main()
	{
		Scene.Build();
		Engine.Run(0.1f);
		Console.WriteLine("Type the computer's name on the keyboard: touch A ... touch E, then touch OK.");
		Console.WriteLine(help);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "quit")
				break;
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException)
			{
				Console.WriteLine(e.Message);
			}
		}
		// Reached on quit or end of input: OnApplicationQuit lets GlobalState save the profile
		// before the preferences are written.
		Engine.Quit();
	}

	static void Run(string[] w)
	{
		if (w[0] == "touch" && w.Length == 2)
			Host.Touch(w[1]);
		else if (w[0] == "drag" && w.Length == 4)
			Host.Drag(w[1], float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture));
		else if (w[0] == "send" && w.Length >= 3)
			Host.Send(w[1], w[2], w[3..]);
		else if (w[0] == "wait" && w.Length == 2)
			Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
		else if (w[0] == "show")
			Console.WriteLine(string.Join(Environment.NewLine, Host.Show()));
		else
			Console.WriteLine(help);
	}
}
