/*
 * Stand-in for the Unity engine (not Unity's code): objects, components, transforms and the
 * script life cycle, with only the members that the scripts use. The frame loop that drives them
 * is in Engine.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object equals null and is false, as in Unity.
		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !Alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (Alive(obj)) Engine.destroyQueue.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
			foreach (Type t in types)
				if (t != typeof(RectTransform)) AddComponent(t);
		}

		internal GameObject(Transform t, string name)
		{
			this.name = name;
			transform = t;
			transform.gameObject = this;
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.AwakeTree(this);
		}

		public bool CompareTag(string t) { return tag == t; }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!Engine.loading && activeInHierarchy && c is MonoBehaviour mb) Engine.Awake(mb);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public Component[] GetComponents() { return components.ToArray(); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public static GameObject Find(string name) { return Engine.Scene().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.Scene().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Scene().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public bool CompareTag(string t) { return gameObject.tag == t; }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float wait;
		internal int since;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	internal class Invocation
	{
		internal string method;
		internal float time;
		internal float repeat = -1;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<Invocation> invokes = new List<Invocation>();

		// Runs the routine at once up to its first yield.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.stack.Push(routine);
			if (Engine.Advance(c)) coroutines.Add(c);
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, time = time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, time = time, repeat = repeatRate });
		}

		public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }

		internal void ResetRuntime()
		{
			awoken = started = false;
			coroutines = new List<Coroutine>();
			invokes = new List<Invocation>();
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		Vector3 Scale()
		{
			Vector3 s = localScale;
			for (Transform p = parentTransform; p != null; p = p.parentTransform)
				s = new Vector3(s.x * p.localScale.x, s.y * p.localScale.y, s.z * p.localScale.z);
			return s;
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPosition;
				Vector3 s = parentTransform.Scale();
				Vector3 l = new Vector3(localPosition.x * s.x, localPosition.y * s.y, localPosition.z * s.z);
				return parentTransform.position + parentTransform.rotation * l;
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.Scale();
				Vector3 l = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		// Keeps the world position and rotation, as Unity's SetParent does by default.
		public void SetParent(Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = p;
			rotation = r;
		}

		// Moves in the object's own space.
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class RectTransform : Transform { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
