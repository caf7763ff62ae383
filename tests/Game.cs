// Starts the game afresh for each test, with its own saved settings, and drives it with the start
// command's commands.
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
		start(false);
	}

	protected static void start(bool editor)
	{
		Commands.Start(editor, prefsFile, 1);
	}

	/// <summary>Runs the commands, a line each, and returns what the game printed.</summary>
	protected static string run(string lines)
	{
		TextWriter console = System.Console.Out;
		StringWriter printed = new StringWriter();
		System.Console.SetOut(printed);
		try
		{
			foreach (string line in lines.Split('\n'))
			{
				Commands.Run(line);
			}
		}
		finally
		{
			System.Console.SetOut(console);
		}
		return printed.ToString();
	}

	/// <summary>Loads the stage and waits until the rider has started, 4.683 s after the hand-over.</summary>
	protected static void ride(int stage)
	{
		PlayerPrefs.SetInt("EnvNumber", stage);
		run("load GamePlay\nwait 7.9");
	}

	protected static GameObject find(string name)
	{
		return Host.Find(name, true) ?? Host.Find(name, false);
	}

	protected static bool active(string name)
	{
		return find(name).activeInHierarchy;
	}

	protected static T script<T>(string name) where T : class
	{
		return find(name).GetComponent<T>();
	}
}
