// Stand-in for the Unity engine's UI and event system: a label's text, an image's fill and the
// selected button. The host selects a button as a click on it would.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current { get; private set; }

		public EventSystem()
		{
			current = this;
		}

		public GameObject currentSelectedGameObject { get; private set; }

		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
		}
	}
}
