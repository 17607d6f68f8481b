// Stand-in for UnityEngine.Object, the base of the engine's objects (Unity is the host and is not rebuilt).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string object_name;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		public static Object Instantiate(Object original)
		{
			return Engine.Copy((GameObject)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy((GameObject)original);
			copy.transform.position = position;
			return copy;
		}

		/// <summary>Destroys a GameObject at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy((GameObject)obj);
		}

		/// <summary>The active objects of the scene of type T (the scripts ask for GameObjects).</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.Active())
				if (go is T t)
					found.Add(t);
			return found.ToArray();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}
}
