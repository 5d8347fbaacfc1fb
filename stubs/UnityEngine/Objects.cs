// Stand-in for Unity's engine (UnityEngine): objects, game objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>A destroyed object is false and equal to null, as in Unity.</summary>
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == (o as Object); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj) Engine.destroyQueue.Add(obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, because passing a component fails this cast.
			// Unity instead clones the component's GameObject and returns the copied component.
			GameObject copy = Engine.Clone((GameObject)original);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(Engine.Tree(copy));
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		string _name;
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, keep;
		internal List<Component> components = new List<Component>();
		readonly Transform _transform;

		public GameObject(string name)
		{
			_name = name;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			Engine.objects.Add(this);
		}

		public override string name { get { return _name; } set { _name = value; } }
		public Transform transform { get { return _transform; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Sends OnEnable (and a first Awake) or OnDisable down the tree.</summary>
		public void SetActive(bool value)
		{
			if (active == value) return;
			List<GameObject> tree = new List<GameObject>(Engine.Tree(this));
			List<bool> before = tree.ConvertAll(go => go.activeInHierarchy);
			active = value;
			List<GameObject> changed = new List<GameObject>();
			for (int i = 0; i < tree.Count; i++)
				if (tree[i].activeInHierarchy != before[i]) changed.Add(tree[i]);
			if (value) Engine.Wake(changed);
			else Engine.Sleep(changed);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Wake(new[] { this }, c);
			return c;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>Calls the method of that name on every behaviour here, private ones too.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no behaviour defines is skipped silently, while Unity's
			// SendMessage by default logs an error when there is no receiver.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Engine.Send((MonoBehaviour)c, methodName, value);
		}

		/// <summary>
		/// This matches the whole name only, while Unity's GameObject.Find also takes a path of
		/// names split by slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.Find(go => go.activeInHierarchy && go.name == name); }
		/// <summary>
		/// Tags are compared as plain strings, so a tag that is not defined gives null or an empty
		/// array, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(go => go.activeInHierarchy && go.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public bool CompareTag(string tag) { return go.tag == tag; }

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			// Inactive objects below are searched too, while Unity's GetComponentsInChildren and
			// GetComponentInChildren leave them out unless includeInactive is passed.
			foreach (GameObject g in Engine.Tree(go))
				foreach (Component c in g.components)
					if (c is T && !c.destroyed) found.Add((T)c);
			return found.ToArray();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	/// <summary>
	/// Behaviours have no enabled flag in this stub, so every behaviour on an active object gets
	/// Update and the other messages; Unity skips disabled ones.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool awoken, started, enabledCalled;
		internal List<Invocation> invokes = new List<Invocation>();

		internal class Invocation { internal string name; internal float due, repeat; }

		/// <summary>Calls the method after time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { name = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.name == methodName); }
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.name == methodName); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// The parent's scale plays no part here, unlike Unity, where the parent's scale also
			// scales localPosition into world space.
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
			set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		/// <summary>A zero vector leaves the rotation as it is.</summary>
		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { if (value.magnitude > 1e-5f) rotation = Quaternion.LookRotation(value); }
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
