// Stand-in for the Unity engine: the player loop, and the host's part of it. Unity has no such
// API: here the host (the example, or a test) registers the scenes, runs the frames, feeds the
// input and makes two objects touch, as the engine and the phone would.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		const float frameTime = 1f / 60;
		const float fixedStep = 0.02f;

		class Call
		{
			public MonoBehaviour script;
			public string method;
			public double due;
		}

		class Routine
		{
			public MonoBehaviour script;
			public IEnumerator steps;
		}

		static readonly List<KeyValuePair<string, System.Action>> scenes = new List<KeyValuePair<string, System.Action>>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Call> calls = new List<Call>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int scene = -1;
		static int pending = -1;
		static AsyncOperation loading;
		static bool building;

		/// <summary>Scaled seconds since the start, which Invoke and animations count in.</summary>
		internal static double time;
		static double fixedTime;

		internal static string sceneName { get { return scene < 0 ? "" : scenes[scene].Key; } }

		/// <summary>Registers the builder of the next scene in build order.</summary>
		public static void AddScene(string name, System.Action build)
		{
			scenes.Add(new KeyValuePair<string, System.Action>(name, build));
		}

		/// <summary>A new start: nothing loaded, time at 0, input at rest, settings read from prefsFile.</summary>
		public static void Reset(bool editor, string prefsFile, int seed)
		{
			objects.Clear();
			calls.Clear();
			routines.Clear();
			pressed.Clear();
			Input.down.Clear();
			Input.horizontal = 0;
			Input.acceleration = Vector3.zero;
			scene = pending = -1;
			loading = null;
			time = fixedTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.isEditor = editor;
			PlayerPrefs.Open(prefsFile);
			Random.InitState(seed);
		}

		/// <summary>The build index of a scene, its name matched ignoring case; -1 when there is none.</summary>
		public static int SceneIndex(string name)
		{
			return scenes.FindIndex(s => string.Equals(s.Key, name, System.StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The key goes down in the next frame.</summary>
		public static void Key(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>The keys' horizontal axis in the editor, the tilt on a phone.</summary>
		public static void Steer(float x)
		{
			if (Application.isEditor)
			{
				Input.horizontal = x;
			}
			else
			{
				Input.acceleration = new Vector3(x, 0, 0);
			}
		}

		/// <summary>The first object of the scene with the name, active in the hierarchy or, unless activeOnly, not.</summary>
		public static GameObject Find(string name, bool activeOnly)
		{
			return objects.Find(o => o.name == name && (!activeOnly || o.activeInHierarchy));
		}

		public static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component c in o.components.ToArray())
				{
					if (c is MonoBehaviour s)
					{
						yield return s;
					}
				}
			}
		}

		/// <summary>Both objects get OnTriggerEnter and OnCollisionEnter on those of their scripts that have them.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			contact(a, b);
			contact(b, a);
		}

		static void contact(GameObject self, GameObject other)
		{
			Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			foreach (Component c in self.components.ToArray())
			{
				if (c is MonoBehaviour s && self.activeInHierarchy)
				{
					send(s, "OnTriggerEnter", collider);
					send(s, "OnCollisionEnter", new Collision { gameObject = other });
				}
			}
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < System.Math.Round(seconds / frameTime); i++)
			{
				Frame();
			}
		}

		/// <summary>One frame of 1/60 s: Start, the fixed steps, Update, Invokes, coroutines, then a load.</summary>
		public static void Frame()
		{
			Input.down.Clear();
			Input.down.UnionWith(pressed);
			pressed.Clear();
			float dt = frameTime * Time.timeScale;
			time += dt;
			foreach (MonoBehaviour s in Scripts())
			{
				if (live(s) && !s.started)
				{
					s.started = true;
					send(s, "Start");
				}
			}
			Time.deltaTime = fixedStep;
			for (fixedTime += dt; fixedTime >= fixedStep; fixedTime -= fixedStep)
			{
				foreach (MonoBehaviour s in Scripts())
				{
					if (live(s) && s.started)
					{
						send(s, "FixedUpdate");
					}
				}
				foreach (GameObject o in objects.ToArray())
				{
					Rigidbody body = o.GetComponent<Rigidbody>();
					if (body != null && o.activeInHierarchy)
					{
						o.transform.position += body.velocity * fixedStep;
					}
				}
			}
			Time.deltaTime = dt;
			foreach (MonoBehaviour s in Scripts())
			{
				if (live(s) && s.started)
				{
					send(s, "Update");
				}
			}
			for (Call c = due(); c != null; c = due())
			{
				calls.Remove(c);
				send(c.script, c.method);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.script.gameObject.activeInHierarchy && !(r.steps.Current is AsyncOperation op && !op.isDone) && !r.steps.MoveNext())
				{
					routines.Remove(r);
				}
			}
			if (loading != null && ++loading.steps == 10)
			{
				pending = loading.scene;
				loading = null;
			}
			if (pending >= 0)
			{
				build();
			}
		}

		static bool live(MonoBehaviour s)
		{
			return s.awoken && s.enabled && s.gameObject.activeInHierarchy;
		}

		static Call due()
		{
			Call first = null;
			foreach (Call c in calls)
			{
				if (c.due <= time + 1E-6 && (first == null || c.due < first.due))
				{
					first = c;
				}
			}
			return first;
		}

		static void build()
		{
			objects.Clear();
			calls.Clear();
			routines.Clear();
			scene = pending;
			pending = -1;
			loading = null;
			Log("scene: " + sceneName);
			building = true;
			scenes[scene].Value();
			building = false;
			foreach (GameObject o in objects.ToArray())
			{
				if (o.activeInHierarchy)
				{
					Awaken(o);
				}
			}
		}

		/// <summary>Awake for the scripts of an object that has become active in the hierarchy, and of its children.</summary>
		internal static void Awaken(GameObject o)
		{
			if (building)
			{
				return;
			}
			foreach (Component c in o.components.ToArray())
			{
				if (c is MonoBehaviour s && !s.awoken && o.activeInHierarchy)
				{
					s.awoken = true;
					send(s, "Awake");
				}
			}
			foreach (Transform child in o.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					Awaken(child.gameObject);
				}
			}
		}

		internal static void Load(int index)
		{
			if (index < 0)
			{
				Log("scene not in the build");
				return;
			}
			pending = index;
		}

		internal static AsyncOperation LoadAsync(int index)
		{
			loading = new AsyncOperation(index);
			return loading;
		}

		internal static void Later(MonoBehaviour s, string method, float delay)
		{
			calls.Add(new Call { script = s, method = method, due = time + delay });
		}

		internal static bool IsInvoking(MonoBehaviour s, string method)
		{
			return calls.Exists(c => c.script == s && c.method == method);
		}

		internal static void CancelInvoke(MonoBehaviour s, string method)
		{
			calls.RemoveAll(c => c.script == s && c.method == method);
		}

		internal static void Begin(MonoBehaviour s, IEnumerator steps)
		{
			if (steps.MoveNext())
			{
				routines.Add(new Routine { script = s, steps = steps });
			}
		}

		/// <summary>Calls the script's method of that name, private ones too, where it has one.</summary>
		static void send(MonoBehaviour s, string name, params object[] args)
		{
			string key = s.GetType().FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				methods[key] = m = s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m != null)
			{
				m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		internal static void Log(string line)
		{
			System.Console.WriteLine(line);
		}
	}
}
