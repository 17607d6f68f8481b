// Stand-in for UnityEngine.Component and MonoBehaviour: what a script on an object reaches (Unity is the host).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		/// <summary>This object's component, else the first among its active children, depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			foreach (GameObject go in Engine.Walk(owner))
			{
				T t = go.GetComponent<T>();
				if (t != null)
					return t;
			}
			return default(T);
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(owner, methodName, null, true);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Engine.Send(owner, methodName, null, options == SendMessageOptions.RequireReceiver);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(string methodName)
		{
			StartCoroutine(methodName, null);
		}

		/// <summary>Runs the named coroutine at once up to its first yield.</summary>
		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, Engine.any);
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			Engine.StartCoroutine(this, methodName, (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null));
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutine(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
