// Stand-in for the Unity engine, not Unity itself: only the members that src/ calls, and the host's
// part that Unity plays for them. AddComponent creates a component and sends it Awake, then OnEnable
// unless Awake destroyed its object; SendMessage sends any other message (Start, Update, OnDisable).
// Debug.Log and print write a line to the console.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			// The stand-in loads no scenes, so every object already outlives them.
		}
	}

	public class GameObject : Object
	{
		readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Send (component, "Awake");
			if (!destroyed)
				Send (component, "OnEnable");
			return component;
		}

		public void SendMessage (string methodName)
		{
			if (destroyed)
				return;
			foreach (MonoBehaviour component in components.ToArray ())
				Send (component, methodName);
		}

		static void Send (MonoBehaviour component, string methodName)
		{
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; internal set; }

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
