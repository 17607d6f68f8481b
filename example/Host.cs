using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's input: typed touches, drags and UI events turned into the messages the scripts receive.
/// </summary>
public static class Host
{
	/// <summary>OnTouchDown, then OnTouchUp a tenth of a second later, at the object's position.</summary>
	public static void Touch(string name)
	{
		GameObject go = Find(name);
		Vector3 point = go.transform.position;
		go.SendMessage("OnTouchDown", point, SendMessageOptions.DontRequireReceiver);
		Engine.Run(0.1f);
		go.SendMessage("OnTouchUp", point, SendMessageOptions.DontRequireReceiver);
		Engine.Run(0.2f);
	}

	/// <summary>Down at the object's position, OnTouchStay along the way for half a second, up at the end.</summary>
	public static void Drag(string name, float dx, float dy)
	{
		GameObject go = Find(name);
		Vector3 start = go.transform.position;
		go.SendMessage("OnTouchDown", start, SendMessageOptions.DontRequireReceiver);
		for (int i = 1; i <= 25; i++)
		{
			Engine.Frame();
			go.SendMessage("OnTouchStay", start + new Vector3(dx, dy, 0f) * (i / 25f), SendMessageOptions.DontRequireReceiver);
		}
		go.SendMessage("OnTouchUp", start + new Vector3(dx, dy, 0f), SendMessageOptions.DontRequireReceiver);
		Engine.Run(0.2f);
	}

	/// <summary>What a UI button's event does: calls the method on the object's components, arguments converted.</summary>
	public static void Send(string name, string method, params string[] args)
	{
		bool called = false;
		foreach (UnityEngine.Component c in Find(name).GetComponents<UnityEngine.Component>())
			foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == method && m.GetParameters().Length == args.Length)
				{
					ParameterInfo[] ps = m.GetParameters();
					object[] values = new object[args.Length];
					for (int i = 0; i < args.Length; i++)
						values[i] = Convert.ChangeType(args[i], ps[i].ParameterType, CultureInfo.InvariantCulture);
					m.Invoke(c, values);
					called = true;
				}
		if (!called)
			throw new ArgumentException("no " + method + " with " + args.Length + " arguments on " + name);
		Engine.Frame();
	}

	/// <summary>Each active label: its object's name and its text.</summary>
	public static List<string> Show()
	{
		List<string> lines = new List<string>();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			GlobalText label = go.GetComponent<GlobalText>();
			Text text = go.GetComponent<Text>();
			if (label != null || text != null)
				lines.Add(go.name + ": " + (label != null ? label.Get() : text.text).Replace("\n", "\\n"));
		}
		return lines;
	}

	public static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("no active object " + name);
		return go;
	}
}
