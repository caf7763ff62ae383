// Stand-in for the Unity engine: objects and components. Unity is not on these machines; this holds
// only the members that the game's scripts, the missing classes and the example call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// A Transform type among the given ones becomes the object's transform; the others are
		/// added as components.
		/// </summary>
		public GameObject(string name, params System.Type[] types)
		{
			this.name = name;
			Host.objects.Add(this);
			System.Type transformType = typeof(Transform);
			foreach (System.Type t in types)
			{
				if (typeof(Transform).IsAssignableFrom(t))
				{
					transformType = t;
				}
			}
			transform = (Transform)AddComponent(transformType);
			foreach (System.Type t in types)
			{
				if (!typeof(Transform).IsAssignableFrom(t))
				{
					AddComponent(t);
				}
			}
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && activeInHierarchy)
			{
				Host.Awaken(this);
			}
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy)
			{
				Host.Awaken(this);
			}
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Calls the named method of this script, private ones too, after the given scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.Later(this, methodName, time);
		}

		public bool IsInvoking(string methodName)
		{
			return Host.IsInvoking(this, methodName);
		}

		public void CancelInvoke(string methodName)
		{
			Host.CancelInvoke(this, methodName);
		}

		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Host.Begin(this, routine);
		}

		public static void print(object message)
		{
			Host.Log("" + message);
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute
	{
	}
}
