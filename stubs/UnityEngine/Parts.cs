// Stand-in for the rest of UnityEngine that the script calls: colliders and raycasts, Rigidbody, LineRenderer, Animator, audio, NavMeshAgent, PlayerPrefs, Time, Debug, Application and KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	// The one collider shape: a sphere about its object's position.
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform
		{
			get { return collider == null ? null : collider.transform; }
		}
	}

	public static class Physics
	{
		// Nearest hit on the enabled colliders of active objects; a collider that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (GameObject thing in PlayerLoop.objects)
			{
				SphereCollider sphere = thing.GetComponent<SphereCollider>();
				if (sphere == null || !sphere.enabled || !thing.activeInHierarchy)
				{
					continue;
				}
				Vector3 m = origin - thing.transform.position;
				float b = Vector3.Dot(m, d);
				float c = Vector3.Dot(m, m) - sphere.radius * sphere.radius;
				float t = -b - MathF.Sqrt(b * b - c);
				if (c < 0 || !(t >= 0) || t > maxDistance || (hitInfo.collider != null && t >= hitInfo.distance))
				{
					continue;
				}
				hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = sphere };
			}
			return hitInfo.collider != null;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end));
		}
	}

	// Nothing is simulated: a body only keeps its settings and its velocity.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		// A force over one step, on a mass of 1.
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	// A line of two points; there is no renderer to draw it.
	public class LineRenderer : Component
	{
		public bool enabled = true;
		Vector3 start, end;

		public void SetPosition(int index, Vector3 position)
		{
			if (index == 0)
			{
				start = position;
			}
			else
			{
				end = position;
			}
		}

		public Vector3 GetPosition(int index)
		{
			return index == 0 ? start : end;
		}
	}

	public class Animator : Behaviour
	{
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public int plays;

		public void Play()
		{
			plays++;
		}
	}

	// Kept in memory. A missing key, or one stored as the other type, reads as 0.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float number ? number : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		internal static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		// There is no renderer, so nothing is drawn.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Application
	{
		// No browser is opened: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public enum KeyCode
	{
		K,
		Alpha1,
		Alpha2
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.EventSystems
{
}
