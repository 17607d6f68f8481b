// Stand-in for the Unity host's frame loop. The public calls are host-only, not Unity API: the example and
// the tests play the host with them (run frames, quit, keep an object out of the loop as a prefab, clear the
// scene). The internal part is the engine behaviour the scripts rely on: Awake, Start, FixedUpdate, Update,
// coroutines by name, SendMessage by name, Instantiate of a hierarchy and Destroy at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of game time in one frame.</summary>
		public const float frame_time = 0.02f;

		internal const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> roots = new List<GameObject>();

		class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public bool end_of_frame;
			public int frame;
			public float until;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		internal static int frame;
		static bool updating;

		/// <summary>Runs the frames of so many seconds of game time (one frame at least).</summary>
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / frame_time)); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			frame++;
			updating = true;
			Time.Advance(frame_time);
			Advertisement.Play(frame_time);
			List<MonoBehaviour> behaviours = Load();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (string step in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in behaviours)
					if (b.gameObject.activeInHierarchy)
						Call(b, step);
			Resume(r => !r.end_of_frame && r.frame < frame && Time.time + 0.0001f >= r.until);
			updating = false;
			Resume(r => r.end_of_frame && r.frame <= frame);
			foreach (GameObject go in doomed.ToArray())
				Remove(go);
			doomed.Clear();
		}

		/// <summary>Wakes the scene built so far, as a scene load does; returns its active behaviours.</summary>
		public static List<MonoBehaviour> Load()
		{
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
				Wake(b);
			return behaviours;
		}

		/// <summary>Sends OnApplicationQuit to the scene and writes the preferences.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours())
				Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		/// <summary>Takes a built object out of the scene: it is only copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			roots.Remove(go);
			return go;
		}

		/// <summary>Empties the scene and starts the clock and the ad service again.</summary>
		public static void Clear()
		{
			roots.Clear();
			routines.Clear();
			doomed.Clear();
			frame = 0;
			Time.Reset();
			Advertisement.Reset();
		}

		internal static bool InScene(GameObject go)
		{
			Transform t = go.transform;
			while (t.parent != null)
				t = t.parent;
			return roots.Contains(t.gameObject);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in Active())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b)
						behaviours.Add(b);
			return behaviours;
		}

		/// <summary>The active objects of the scene, parents before children.</summary>
		internal static List<GameObject> Active()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				list.AddRange(Walk(root));
			return list;
		}

		internal static List<GameObject> Walk(GameObject go)
		{
			List<GameObject> list = new List<GameObject>();
			if (go.activeSelf)
			{
				list.Add(go);
				foreach (Transform child in go.transform)
					list.AddRange(Walk(child.gameObject));
			}
			return list;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue((type, name), out found))
			{
				found = Array.FindAll(type.GetMethods(any), m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = found;
			}
			return found;
		}

		static void Call(MonoBehaviour b, string name)
		{
			foreach (MethodInfo m in Methods(b.GetType(), name))
				if (m.GetParameters().Length == 0)
				{
					m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
		}

		/// <summary>Calls the method of that name on every component; it may take the value or nothing.</summary>
		internal static void Send(GameObject go, string name, object value, bool require)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MethodInfo[] found = Methods(c.GetType(), name);
				if (found.Length == 0)
					continue;
				MethodInfo m = Array.Find(found, f => f.GetParameters().Length == (value == null ? 0 : 1)) ?? found[0];
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
				received = true;
			}
			if (!received && require)
				Debug.Log("SendMessage " + name + " has no receiver!");
		}

		internal static void StartCoroutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, name = name, body = body };
			routines.Add(r);
			Step(r);
		}

		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		static void Resume(Predicate<Routine> due)
		{
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && due(r))
					Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			object wait = r.body.Current;
			r.end_of_frame = wait is WaitForEndOfFrame;
			r.frame = r.end_of_frame && !updating ? frame + 1 : frame;
			r.until = wait is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}

		internal static void Destroy(GameObject go)
		{
			if (!doomed.Contains(go))
				doomed.Add(go);
		}

		static void Remove(GameObject go)
		{
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			else
				roots.Remove(go);
			List<GameObject> gone = new List<GameObject>();
			Collect(go, gone);
			routines.RemoveAll(r => gone.Contains(r.owner.gameObject));
		}

		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.transform)
				Collect(child.gameObject, all);
		}

		/// <summary>Copies a whole hierarchy; the public fields that point inside it point at the copies.</summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Clone(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component c && !(c is Transform))
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
						f.SetValue(pair.Value, Map(f.GetValue(c), map));
			foreach (GameObject go in Walk(copy))
				foreach (Component c in go.components)
					if (c is MonoBehaviour b)
						Wake(b);
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			map[original.transform] = copy.transform;
			if (parent != null)
				copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				if (!(c is Transform))
				{
					Component n = (Component)Activator.CreateInstance(c.GetType());
					copy.Attach(n);
					map[c] = n;
				}
			foreach (Transform child in original.transform)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Map(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Map(copy.GetValue(i), map), i);
				return copy;
			}
			return value != null && map.TryGetValue(value, out mapped) ? mapped : value;
		}
	}
}
