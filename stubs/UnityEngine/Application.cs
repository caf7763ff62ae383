// Stand-in for the Unity engine: time, input, the application, the screen and saved settings. The
// host (see Host) feeds the input and sets the editor mode.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The scaled time of this frame, or the fixed step inside FixedUpdate.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static float horizontal;

		public static Vector3 acceleration { get; internal set; }

		/// <summary>True in the one frame that the key went down.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Horizontal" ? horizontal : 0;
		}
	}

	public static class Application
	{
		public static bool isEditor { get; internal set; }

		public static string loadedLevelName { get { return Host.sceneName; } }

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Host.LoadAsync(Host.SceneIndex(levelName));
		}
	}

	/// <summary>A scene loading in the background; it loads at the end of the frame in which progress reaches 1.</summary>
	public class AsyncOperation
	{
		internal readonly int scene;
		internal int steps;

		internal AsyncOperation(int scene)
		{
			this.scene = scene;
		}

		public float progress { get { return steps / 10f; } }

		public bool isDone { get { return steps == 10; } }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	/// <summary>Settings kept between starts in one file: a line a key, with its kind and value.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		internal static void Open(string path)
		{
			file = path;
			prefs.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] p = line.Split('\t');
					prefs[p[1]] = p[0] == "Int" ? int.Parse(p[2], CultureInfo.InvariantCulture) : p[0] == "Float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
				}
			}
		}

		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }

		public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static void SetFloat(string key, float value) { prefs[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in prefs)
			{
				string kind = p.Value is int ? "Int" : p.Value is float ? "Float" : "String";
				lines.Add(kind + "\t" + p.Key + "\t" + System.Convert.ToString(p.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(file, lines);
		}
	}
}
