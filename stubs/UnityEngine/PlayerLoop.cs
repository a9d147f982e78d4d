// Stand-in for Unity's player loop, the engine's host side and not part of its scripting API: it plays a frame (Start, FixedUpdate, Update, the due Invokes, the pending Destroys), quits, holds keys and resets the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly List<(MonoBehaviour target, MethodInfo method, float due)> invokes = new List<(MonoBehaviour, MethodInfo, float)>();
		static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started).ToList())
			{
				script.started = true;
				Send(script, "Start");
			}
			// FixedUpdate runs exactly once a frame here with the frame's deltaTime, whereas Unity
			// runs it zero or more times on its own fixed step.
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour script in scripts.Where(s => s != null && s.enabled && s.gameObject.activeInHierarchy).ToList())
				{
					Send(script, message);
				}
			}
			var due = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList();
			invokes.RemoveAll(due.Contains);
			foreach (var call in due.Where(i => i.target != null))
			{
				Call(call.target, call.method);
			}
			var gone = destroys.Where(d => d.due <= Time.time).ToList();
			destroys.RemoveAll(gone.Contains);
			foreach (var pending in gone)
			{
				DestroyNow(pending.target);
			}
		}

		public static void Quit()
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				Send(script, "OnApplicationQuit");
			}
		}

		// A new scene: no objects, prefs, invokes, keys or time.
		public static void Reset()
		{
			objects.Clear();
			held.Clear();
			invokes.Clear();
			destroys.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.deltaTime = 0;
		}

		internal static void Invoke(MonoBehaviour target, string methodName, float time)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, AnyInstance, null, Type.EmptyTypes, null);
			if (method == null)
			{
				Debug.Log("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add((target, method, Time.time + time));
		}

		internal static void Destroy(Object target, float time)
		{
			if (!(target is null))
			{
				destroys.Add((target, Time.time + time));
			}
		}

		static void DestroyNow(Object target)
		{
			if (target is GameObject thing && !thing.wasDestroyed)
			{
				foreach (Transform child in thing.transform.children.ToList())
				{
					DestroyNow(child.gameObject);
				}
				foreach (Component component in thing.components)
				{
					if (component is MonoBehaviour script)
					{
						Send(script, "OnDestroy");
					}
					component.wasDestroyed = true;
				}
				thing.transform.parent?.children.Remove(thing.transform);
				objects.Remove(thing);
			}
			target.wasDestroyed = true;
		}

		static void Send(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, AnyInstance, null, Type.EmptyTypes, null);
			if (method != null)
			{
				Call(script, method);
			}
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		static void Call(MonoBehaviour script, MethodInfo method)
		{
			try
			{
				method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}
}
