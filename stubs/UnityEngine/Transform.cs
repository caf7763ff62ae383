// Stand-in for the Unity engine: the transform hierarchy, with world and local position and
// rotation. No scale: nothing in the game scales.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		/// <summary>Moves in the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			rotation = Quaternion.Euler(eulers) * rotation;
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	public class RectTransform : Transform
	{
	}
}
