// Stand-in for UnityEngine.Transform: position, scale and the parent and children of an object.
// No rotation, and a parent's scale does not move its children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent_transform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return parent_transform == null ? localPosition : parent_transform.position + localPosition; }
			set { localPosition = parent_transform == null ? value : value - parent_transform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				Vector3 world = position;
				if (parent_transform != null)
					parent_transform.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				parent_transform = value;
				if (value != null)
					value.children.Add(this);
				else
					Engine.roots.Add(gameObject);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}
	}
}
