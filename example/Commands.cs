// The host's commands, a line each: the start command reads them from standard input, and the tests
// drive the game with them. An unknown command or name prints one line that says so.
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
	static string prefsFile;

	/// <summary>A new start of the game: settings read from prefs, the Splash scene loaded.</summary>
	public static void Start(bool editor, string prefs, int seed)
	{
		// Host.Reset leaves the registered scenes in place, so a later Start finds Splash and does
		// not register the scenes again.
		if (Host.SceneIndex("Splash") < 0)
		{
			Scenes.Register();
		}
		prefsFile = prefs;
		// Reset clears objects, time and input and opens the prefs file before the load, so
		// Splash's scripts read the new settings.
		Host.Reset(editor, prefs, seed);
		SceneManager.LoadScene("Splash");
		// One frame here lets the load take effect before the first command runs.
		Host.Frame();
	}

	/// <summary>Runs one command; false after quit. Blank lines and lines that start with # are skipped.</summary>
	public static bool Run(string line)
	{
		line = line.Trim();
		if (line == "" || line.StartsWith("#"))
		{
			return true;
		}
		// Only the first space splits, so "show a b" gives command "show" and rest "a b".
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		float number;
		switch (command)
		{
			case "load":
				if (Host.SceneIndex(rest) < 0)
				{
					say("no scene " + rest);
					break;
				}
				SceneManager.LoadScene(rest);
				Host.Frame();
				break;
			case "wait":
			case "steer":
				// Invariant culture reads "wait 0.5" the same on every locale, and Host.Wait
				// rounds 0.5 × 60 to 30 frames.
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				{
					say("not a number: " + rest);
				}
				else if (command == "wait")
				{
					Host.Wait(number);
				}
				else
				{
					Host.Steer(number);
				}
				break;
			case "key":
				// IsDefined with a string matches enum names only, case-sensitively, so Parse
				// cannot fail afterwards.
				if (System.Enum.IsDefined(typeof(KeyCode), rest))
				{
					Host.Key((KeyCode)System.Enum.Parse(typeof(KeyCode), rest));
				}
				else
				{
					say("no key " + rest);
				}
				break;
			case "select":
				GameObject button = Host.Find(rest, true);
				if (button == null || EventSystem.current == null)
				{
					say("no button " + rest + " here");
				}
				else
				{
					EventSystem.current.SetSelectedGameObject(button);
				}
				break;
			case "tap":
				// At most two parts: "tap level_Func 3" gives method level_Func and argument "3",
				// and any further words stay in the argument.
				tap(rest.Split(' ', 2));
				break;
			case "hit":
				// The rider is found by this exact name, double space included, and it must be
				// active in the hierarchy.
				GameObject rider = Host.Find("wagen  1", true);
				GameObject other = Host.Find(rest, true);
				if (rider == null || other == null)
				{
					say("no rider or no active " + rest + " here");
				}
				else
				{
					Host.Touch(rider, other);
				}
				break;
			case "show":
				foreach (string name in rest.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
				{
					show(name);
				}
				break;
			case "prefs":
				// A missing file lists nothing. Each saved line holds kind, key and value split by
				// tabs, and is printed as key = value.
				foreach (string saved in File.Exists(prefsFile) ? File.ReadAllLines(prefsFile) : new string[0])
				{
					string[] p = saved.Split('\t');
					say(p[1] + " = " + p[2]);
				}
				break;
			case "quit":
				// False ends Program's read loop.
				return false;
			default:
				say("unknown command " + command);
				break;
		}
		return true;
	}

	/// <summary>A button's click: the method runs on the scene's script that has it, with the argument where given.</summary>
	static void tap(string[] words)
	{
		foreach (MonoBehaviour script in Host.Scripts())
		{
			// DeclaredOnly keeps inherited methods such as Invoke from counting as buttons. The
			// first script in object order whose method takes the right number of parameters wins.
			MethodInfo m = script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (m != null && m.GetParameters().Length == words.Length - 1)
			{
				object[] args = null;
				if (words.Length > 1)
				{
					try
					{
						// Only the single argument is converted, so "3" becomes the int 3 for an
						// int parameter.
						args = new[] { System.Convert.ChangeType(words[1], m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
					}
					catch (System.FormatException)
					{
						say("not a value for " + words[0] + ": " + words[1]);
						return;
					}
				}
				// DoNotWrapExceptions lets an exception from the button surface as itself rather
				// than a TargetInvocationException.
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
				return;
			}
		}
		say("no button " + string.Join(" ", words) + " here");
	}

	static void show(string name)
	{
		// Active objects are searched first, so a name shared with an inactive object reports the
		// active one.
		GameObject o = Host.Find(name, true) ?? Host.Find(name, false);
		if (o == null)
		{
			say("no object " + name);
			return;
		}
		string line = name + ": " + (o.activeInHierarchy ? "active" : "inactive");
		Text text = o.GetComponent<Text>();
		if (text != null)
		{
			line += ", text \"" + text.text + "\"";
		}
		Image image = o.GetComponent<Image>();
		if (image != null)
		{
			line += ", fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
		}
		say(line);
	}

	static void say(string line)
	{
		System.Console.WriteLine(line);
	}
}
