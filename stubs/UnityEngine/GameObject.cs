// Stand-in for UnityEngine.GameObject: the object tree with its components. A looked-up path that no
// scene holds is created, and GetComponent of a missing concrete component adds it to such a made-up
// object (and to a blank prefab and its copies), as scenes and prefabs are not written; an object that the
// host or the code builds answers as Unity does (null where it holds no such component), and no object makes
// up a script of EngineHost.PlacedOnly, which the prefabs hold only where the host's tables or the code put it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each object keeps its Transform first in its component list and registers with EngineHost
	/// unless it is an asset; activation changes go through EngineHost.RefreshTree, which sends
	/// Awake, OnEnable and OnDisable, and lookups skip components flagged destroyed.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true, asset, keep, madeUp;
		Transform m_transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false, false) { }
		public GameObject(string name, params Type[] components) : this(name, false, false)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool asset, bool madeUp = true)
		{
			this.name = name;
			this.asset = asset;
			this.madeUp = madeUp;
			m_transform = new Transform();
			m_transform.m_go = this;
			components.Add(m_transform);
			if (!asset) EngineHost.Register(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted here; Unity throws when the tag is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!activeSelfFlag || destroyed) return false;
				Transform p = m_transform.parent;
				return p == null ? !asset : p.gameObject.activeInHierarchy;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			EngineHost.RefreshTree(this);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public static GameObject Find(string name)
		{
			string[] parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			GameObject found = null;
			if (parts.Length == 1)
			{
				foreach (GameObject go in EngineHost.AllGameObjects())
					if (go.name == parts[0] && go.activeInHierarchy) return go;
				return new GameObject(parts[0], false);
			}
			foreach (GameObject go in EngineHost.AllGameObjects())
				if (go.transform.parent == null && go.name == parts[0]) { found = go; break; }
			if (found == null) found = new GameObject(parts[0], false);
			return found.transform.Find(string.Join("/", parts, 1, parts.Length - 1)).gameObject;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return m_transform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_go = this;
			components.Add(c);
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (t != null && GetComponent(t, false) == null) AddComponent(t);
			EngineHost.Added(c);
			return c;
		}

		internal Component GetComponent(Type type, bool add)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			if (add && madeUp && !EngineHost.PlacedOnly.Contains(type) && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters)
				return AddComponent(type);
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T), true); }
		public Component GetComponent(Type type) { return GetComponent(type, true); }
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
			return list.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			// With nothing found this falls back to GetComponent<T>, so a made-up object gets a
			// new component where Unity returns null.
			return all.Length > 0 ? all[0] : GetComponent<T>();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list, true);
			return list.ToArray();
		}
		// The object called on is always searched; includeInactive picks the children searched.
		static void Collect<T>(GameObject go, bool includeInactive, List<T> list, bool root = false)
		{
			if (!includeInactive && !go.activeSelfFlag && !root) return;
			foreach (Component c in go.components) if (c is T t && !c.destroyed) list.Add(t);
			foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, includeInactive, list);
		}
		/// <summary>
		/// Inactive objects are searched too; Unity's GetComponentInParent without includeInactive
		/// returns components on active objects only.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = m_transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components)
					if (c is T found && !c.destroyed) return found;
			return default(T);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		// As in Unity, inactive objects get no message.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour && !c.destroyed && EngineHost.Call(c, methodName, value, false, true) != EngineHost.NoReceiver)
						received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
