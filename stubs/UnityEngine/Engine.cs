// Stand-in for Unity's engine (UnityEngine), host side: what Unity's player does around the scripts.
// It runs frames, loads levels built in code, sends messages and takes the input the host feeds.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scene: every GameObject not destroyed, in the order made.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>What OnGUI labelled in the last frame.</summary>
		public static List<string> guiLabels = new List<string>();
		public static Vector3 mousePosition;

		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool[] mouse = new bool[3], lastMouse = new bool[3];
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static string pendingLevel;
		static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;

		public static void RegisterLevel(string name, Action build) { levels[name] = build; }

		/// <summary>Resources.Load(path) answers with this object.</summary>
		public static void Register(string path, Object asset) { resources[path] = asset; }

		/// <summary>Builds a level: Awake and OnEnable come once it is whole, as when Unity loads a scene.</summary>
		public static void Load(Action build)
		{
			int first = objects.Count;
			loading = true;
			try { build(); }
			finally { loading = false; }
			List<GameObject> made = objects.GetRange(first, objects.Count - first);
			Wake(made.FindAll(go => go.activeInHierarchy));
		}

		public static void PressKey(KeyCode key) { keys.Add(key); }
		public static void SetMouseButton(int button, bool down) { mouse[button] = down; }

		/// <summary>One frame of 1/60 s.</summary>
		public static void Frame()
		{
			// Each frame here lasts a fixed 1/60 s, and Physics.Step gets that frame's deltaTime
			// once per frame. Unity instead runs physics on its own fixed step, 0.02 s by default,
			// and sends FixedUpdate there. This stub never sends FixedUpdate.
			Time.Advance(1f / 60);
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Alive(mb)) { mb.started = true; Send(mb, "Start", null); }
			Each(live, "Update");
			RunInvokes();
			Physics.Step(Time.deltaTime);
			Each(live, "LateUpdate");
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is ParticleEmitter) ((ParticleEmitter)c).Emit();
			guiLabels.Clear();
			// OnGUI is sent once per frame here, whereas Unity sends it at least twice a frame,
			// for the layout and repaint events, and again for each input event.
			Each(live, "OnGUI");
			FlushDestroys();
			Array.Copy(mouse, lastMouse, mouse.Length);
			keys.Clear();
			if (pendingLevel != null) LoadPending();
		}

		static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

		static void Each(List<MonoBehaviour> live, string message)
		{
			foreach (MonoBehaviour mb in live)
				if (mb.started && Alive(mb)) Send(mb, message, null);
		}

		static void RunInvokes()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.invokes.Count == 0) continue;
					foreach (MonoBehaviour.Invocation inv in mb.invokes.ToArray())
					{
						if (inv.due > Time.time || !mb.invokes.Contains(inv) || mb.destroyed) continue;
						if (inv.repeat > 0) inv.due += inv.repeat;
						else mb.invokes.Remove(inv);
						Send(mb, inv.name, null);
					}
				}
		}

		static void FlushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] queue = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in queue)
				{
					if (o.destroyed) continue;
					if (o is GameObject) DestroyNow((GameObject)o);
					else DestroyComponent((Component)o);
				}
			}
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.enabledCalled) { mb.enabledCalled = false; Send(mb, "OnDisable", null); }
			if (mb != null && mb.awoken) Send(mb, "OnDestroy", null);
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void DestroyNow(GameObject root)
		{
			List<GameObject> tree = new List<GameObject>(Tree(root));
			Sleep(tree.FindAll(go => go.activeInHierarchy));
			foreach (GameObject go in tree)
				foreach (Component c in go.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Send((MonoBehaviour)c, "OnDestroy", null);
			if (root.transform.parent != null) root.transform.parent.children.Remove(root.transform);
			foreach (GameObject go in tree)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
		}

		static void LoadPending()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
			Load(levels[level]);
		}

		/// <summary>The object and everything below it.</summary>
		public static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Tree(child.gameObject))
					yield return go;
		}

		/// <summary>Awake (once) and OnEnable for the behaviours on these objects, or just for one of them.</summary>
		internal static void Wake(IEnumerable<GameObject> gos, Component only = null)
		{
			if (loading) return;
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in gos)
				foreach (Component c in go.components)
					if (c is MonoBehaviour && (only == null || c == only)) list.Add((MonoBehaviour)c);
			foreach (MonoBehaviour mb in list)
				if (!mb.awoken && !mb.destroyed) { mb.awoken = true; Send(mb, "Awake", null); }
			foreach (MonoBehaviour mb in list)
				if (!mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy) { mb.enabledCalled = true; Send(mb, "OnEnable", null); }
		}

		internal static void Sleep(IEnumerable<GameObject> gos)
		{
			foreach (GameObject go in gos)
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.enabledCalled) { mb.enabledCalled = false; Send(mb, "OnDisable", null); }
				}
		}

		/// <summary>Calls a message by name, private or not, with its one argument or none; an exception is printed and play goes on.</summary>
		internal static void Send(MonoBehaviour target, string message, object arg)
		{
			Type type = target.GetType();
			(Type, string) key = (type, message);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == message && m.GetParameters().Length <= 1) { method = m; break; }
				methods[key] = method;
			}
			if (method == null) return;
			try { method.Invoke(target, method.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException;
				Console.WriteLine(inner.GetType().Name + ": " + inner.Message + " in " + type.Name + "." + message);
			}
		}

		/// <summary>Copies a tree with its components' fields; references inside the tree point at the copies.</summary>
		internal static GameObject Clone(GameObject source)
		{
			// Every instance field, private or not, is copied, and lists or other references that
			// are not Objects are shared with the source; only a field holding an Object or an
			// Object[] is pointed at the copies. Unity's Instantiate copies only serialized fields
			// and deep-copies serialized lists and arrays.
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> from = new List<Component>(), to = new List<Component>();
			GameObject copy = CloneTree(source, null, map, from, to);
			for (int i = 0; i < from.Count; i++)
				for (Type t = from[i].GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(to[i], Remap(f.GetValue(from[i]), map));
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> from, List<Component> to)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
			Transform t = copy.transform;
			map[source] = copy;
			map[source.transform] = t;
			t.parent = parent;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
				from.Add(c);
				to.Add(n);
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, t, map, from, to);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object found;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out found) ? found : value;
			Object[] array = value as Object[];
			if (array == null) return value;
			Object[] copy = (Object[])array.Clone();
			for (int i = 0; i < copy.Length; i++) copy[i] = (Object)Remap(copy[i], map);
			return copy;
		}
	}
}
