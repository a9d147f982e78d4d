// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform: the scene that the script runs in, held in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool wasDestroyed;

		public static GameObject Instantiate(GameObject original)
		{
			return original.Clone(null, original.name + "(Clone)");
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			PlayerLoop.Destroy(obj, t);
		}

		// A destroyed object compares equal to null, as Unity's overloaded null check does.
		static bool Gone(Object obj)
		{
			return obj is null || obj.wasDestroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here, whereas Unity would also send OnEnable or OnDisable to
			// the object's scripts.
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			if (!active)
			{
				return;
			}
			found.AddRange(components.FindAll(type.IsInstanceOfType));
			foreach (Transform child in transform.children)
			{
				child.gameObject.Collect(type, found);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// No Awake or OnEnable is ever sent, here or later, whereas Unity calls them at once
			// on an active object. Start comes only from PlayerLoop.Frame.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// Any tag works here, and an unknown one gives an empty array, whereas Unity throws
			// for a tag that is not defined in its tag manager.
			return PlayerLoop.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		internal GameObject Clone(Transform parent, string cloneName)
		{
			GameObject clone = new GameObject(cloneName);
			clone.tag = tag;
			clone.active = active;
			clone.transform.parent = parent;
			clone.transform.localPosition = parent is null ? transform.position : transform.localPosition;
			clone.transform.localRotation = parent is null ? transform.rotation : transform.localRotation;
			foreach (Component component in components)
			{
				if (!(component is Transform))
				{
					clone.components.Add(component.CloneTo(clone));
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Clone(clone.transform, child.name);
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return gameObject.GetComponentsInChildren(type);
		}

		internal virtual Component CloneTo(GameObject owner)
		{
			// This is a shallow copy: fields that point at objects inside the original hierarchy
			// still point there, whereas Unity's Instantiate repoints them to the copies.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.Invoke(this, methodName, time);
		}

		internal override Component CloneTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneTo(owner);
			copy.started = false;
			return copy;
		}
	}

	// Position and rotation are kept relative to the parent, so children follow it.
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 up
		{
			get { return rotation * new Vector3(0, 1, 0); }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0, 0, 1); }
		}

		public Vector3 right
		{
			get { return rotation * new Vector3(1, 0, 0); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
