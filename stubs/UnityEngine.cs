// Stand-in for the Unity engine (UnityEngine), which cannot be had outside Unity: only the members
// that src/ calls. Live objects are kept in one list, and Debug.Log writes to standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<Object> live = new List<Object>();
		internal bool destroyed;

		protected Object()
		{
			live.Add(this);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Object o in live)
				if (o is T found)
					return found;
			return null;
		}

		// There is one scene and it is never unloaded, so every object already stays.
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, where Unity destroys the object at the end of
			// the frame.
			obj.destroyed = true;
			live.Remove(obj);
			if (obj is GameObject gameObject)
				gameObject.components.ForEach(Destroy);
		}

		// As in Unity, a destroyed object compares equal to null.
		static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string name;

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			// Start runs straight after Awake here, where Unity calls it later, before the
			// component's first Update.
			if (!component.destroyed)
				Call(component, "Start", null);
			return component;
		}

		public static GameObject Find(string name)
		{
			foreach (Object o in live)
				if (o is GameObject found && found.name == name)
					return found;
			return null;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				if (!component.destroyed)
					Call(component, methodName, new[] { value });
		}

		static void Call(Component component, string methodName, object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently, where Unity's SendMessage logs an error by
			// default.
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed here, where Unity reports the device's real screen.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static float dpi { get { return 420; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get { return prefs ?? (prefs = new Dictionary<string, string>()); }
		}

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return Prefs.TryGetValue(key, out string value) ? value : "";
		}

		public static void Save()
		{
		}
	}
}

namespace UnityEngine.UI { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SocialPlatforms.GameCenter { }
