// Starts the game afresh for each test, with its own saved settings, as the start command does.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	protected static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "water-slide-tests.txt");

	protected Game()
	{
		File.Delete(prefsFile);
		Commands.Start(false, prefsFile, 1);
	}

	/// <summary>Runs the commands, a line each.</summary>
	protected static void run(string lines)
	{
		foreach (string line in lines.Split('\n'))
		{
			Commands.Run(line);
		}
	}

	protected static GameObject find(string name)
	{
		return Host.Find(name, true) ?? Host.Find(name, false);
	}

	protected static T script<T>(string name) where T : class
	{
		return find(name).GetComponent<T>();
	}
}
