/*
 * Stand-in for the Unity engine (not Unity's code): the frame loop and the host's side. The
 * host registers its scene builders, loads a scene, runs frames and feeds taps, keys and trigger
 * contacts; the engine calls the scripts' Awake, Start, Update, coroutines, invokes and
 * LateUpdate in Unity's order and carries out Destroy and LoadScene at the end of the frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static bool loading;
		internal static int frame;
		internal static string pendingScene;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Where log lines, played sounds and opened addresses go.
		public static Action<string> Output = Console.WriteLine;
		// Exceptions thrown by scripts, logged and counted as Unity's console does.
		public static int errors;
		// Set by Application.Quit.
		public static bool quit;
		public static string PrefsFile { get { return PlayerPrefs.file; } set { PlayerPrefs.file = value; PlayerPrefs.values = null; } }

		public static void Log(string line) { Output(line); }

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		// Keeps a placeholder that Resources.Load returns, outside the scene.
		public static void AddResource(string name, GameObject prefab)
		{
			Detach(prefab);
			resources[name] = prefab;
		}

		// Takes an object out of the scene, as a prefab is.
		public static void Detach(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Detach(child.gameObject);
		}

		public static IEnumerable<GameObject> All() { return objects.Where(g => !g.destroyed).ToList(); }

		internal static IEnumerable<GameObject> Scene() { return All().Where(g => g.activeInHierarchy); }

		// Destroys the scene's objects, builds the named scene, then runs every Awake and every Start.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToList()) Kill(go);
			objects.Clear();
			destroyQueue.Clear();
			resources.Clear();
			pendingScene = null;
			loading = true;
			try { scenes[name](); }
			finally { loading = false; }
			foreach (GameObject go in Scene().ToList())
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
			StartPass();
		}

		public static void Tap(Vector3 screenPoint)
		{
			Input.mouseDown = true;
			Input.position = screenPoint;
		}

		public static void Key(KeyCode key) { Input.keys.Add(key); }

		// Sends target's scripts a trigger contact, 3D and 2D, from zone's colliders.
		public static void Contact(GameObject target, GameObject zone, bool enter)
		{
			Collider col = zone.GetComponent<Collider>();
			Collider2D col2D = zone.GetComponent<Collider2D>();
			foreach (MonoBehaviour c in target.components.OfType<MonoBehaviour>().ToArray())
			{
				if (col != null) Call(c, enter ? "OnTriggerEnter" : "OnTriggerExit", col);
				if (col2D != null) Call(c, enter ? "OnTriggerEnter2D" : "OnTriggerExit2D", col2D);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Scene().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

		static void StartPass()
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.started || !Live(mb)) continue;
				mb.started = true;
				Call(mb, "Start");
			}
		}

		// One frame of deltaTime seconds.
		public static void Step(float deltaTime)
		{
			frame++;
			Time.unscaled = deltaTime;
			StartPass();
			foreach (MonoBehaviour mb in Behaviours()) if (Live(mb)) Call(mb, "Update");
			foreach (MonoBehaviour mb in Behaviours())
			{
				foreach (Coroutine c in mb.coroutines.ToList())
				{
					if (!Live(mb)) break;
					if (c.since == frame) continue;
					c.wait -= Time.deltaTime;
					if (c.wait <= 1e-4f && !Advance(c)) mb.coroutines.Remove(c);
				}
				foreach (Invocation i in mb.invokes.ToList())
				{
					if (!Live(mb) || !mb.invokes.Contains(i)) continue;
					i.time -= Time.deltaTime;
					if (i.time > 1e-4f) continue;
					if (i.repeat > 0) i.time += i.repeat;
					else mb.invokes.Remove(i);
					Call(mb, i.method);
				}
			}
			foreach (MonoBehaviour mb in Behaviours()) if (Live(mb)) Call(mb, "LateUpdate");
			Input.mouseDown = false;
			Input.keys.Clear();
			EndFrame();
		}

		// Carries out the pending Destroy calls and scene load.
		public static void EndFrame()
		{
			foreach (Object o in destroyQueue.ToList())
			{
				if (o is GameObject go)
				{
					if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
					Kill(go);
				}
				else if (o is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			Transform t = (Transform)source.transform.Copy();
			t.children = new List<Transform>();
			t.parentTransform = parent;
			if (parent != null) parent.children.Add(t);
			GameObject go = new GameObject(t, parent == null ? source.name + "(Clone)" : source.name);
			go.tag = source.tag;
			go.active = source.active;
			foreach (Component c in source.components.Skip(1))
			{
				Component copy = (Component)c.Copy();
				copy.gameObject = go;
				if (copy is MonoBehaviour mb) mb.ResetRuntime();
				go.components.Add(copy);
			}
			objects.Add(go);
			foreach (Transform child in source.transform.children) Clone(child.gameObject, t);
			if (parent == null) AwakeTree(go);
			return go;
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void AwakeTree(GameObject go)
		{
			if (loading || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
			foreach (Transform child in go.transform.children.ToList()) AwakeTree(child.gameObject);
		}

		// Calls a script's method by name, as Unity does its messages, where it has one.
		internal static void Call(Component target, string method, params object[] args)
		{
			var key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		public static void Fail(Exception e)
		{
			errors++;
			Log(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
		}

		// Runs a coroutine on to its next yield; false when it has ended.
		internal static bool Advance(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Fail(e); return false; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
				c.wait = y is WaitForSeconds w ? w.seconds : 0f;
				c.since = frame;
				return true;
			}
			return false;
		}
	}
}
