// Stand-in for the Unity player loop. The host (player/) registers the scene table, sets the data folder,
// loads the first scene and runs frames; the loop runs the components' messages, coroutines, invokes,
// end-of-frame destroys and scene switches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		// ---- host API ----
		public static void RegisterScene(string name, Action build) { if (!sceneNames.Contains(name)) sceneNames.Add(name); scenes[name] = build; }
		/// <summary>The prefab table: what a prefab loaded by this Resources path holds beyond its blank object
		/// (its scripts), put on the loaded prefab once.</summary>
		public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();
		/// <summary>Scripts that the scenes and prefabs hold only where the host's tables or the code put them: a made-up object makes none up.</summary>
		public static readonly HashSet<Type> PlacedOnly = new HashSet<Type>();
		/// <summary>The Resources folders that hold one kind of asset (path start → asset type): an untyped load there gives that asset's blank placeholder.</summary>
		public static readonly Dictionary<string, Type> AssetFolders = new Dictionary<string, Type>();
		public static string PersistentDataPath { get { return Application.persistentDataPath; } set { Application.persistentDataPath = value; } }
		/// <summary>Folders searched for Resources files (default: every Resources folder under 00*/src of the
		/// current folder or the nearest parent that has them).</summary>
		public static readonly List<string> ResourceFolders = new List<string>();
		public static void LoadScene(string name) { SwitchScene(name); }
		/// <summary>Builds a scene the table doesn't name (null: such a scene can't be loaded).</summary>
		public static Action<string> DefaultScene;
		public static bool QuitRequested { get; internal set; }
		public static void Frame(float deltaTime) { RunFrame(deltaTime); }
		public static void Run(float seconds, float deltaTime = 1f / 30f) { for (float t = 0; t < seconds; t += deltaTime) RunFrame(deltaTime); }
		public static IEnumerable<GameObject> AllGameObjects() { return all.Where(Object.Alive).ToList(); }
		/// <summary>The animator controller's part: state name → its StateMachineBehaviour type.</summary>
		public static readonly Dictionary<string, Type> AnimatorStates = new Dictionary<string, Type>();
		/// <summary>The legacy animation clips' events: clip name → (time, message) in time order.</summary>
		public static readonly Dictionary<string, KeyValuePair<float, string>[]> AnimationEvents = new Dictionary<string, KeyValuePair<float, string>[]>();
		public static void Tap(GameObject go) { go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver); }

		// ---- scenes ----
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<string> sceneNames = new List<string>();
		internal static string currentScene = "", pendingScene;
		internal static AsyncOperation pendingOp;

		internal static void SwitchScene(string name)
		{
			if (!scenes.TryGetValue(name, out Action build) && DefaultScene != null) { if (!sceneNames.Contains(name)) sceneNames.Add(name); build = () => DefaultScene(name); }
			if (build == null) { Debug.LogError("Scene '" + name + "' couldn't be loaded"); return; }
			foreach (GameObject go in all.ToArray())
				if (Object.Alive(go) && go.transform.parent == null && !go.keep) DestroyNow(go);
			bool first = currentScene == "";
			currentScene = name;
			build();
			if (first) return;
			int level = sceneNames.IndexOf(name);
			foreach (GameObject go in all.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour m && m.enabled && !m.destroyed) Call(m, "OnLevelWasLoaded", level, false, false);
		}

		// ---- objects and lifecycle ----
		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static void Register(GameObject go) { all.Add(go); }

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour m && !c.m_go.asset) behaviours.Add(m);
			Refresh(c);
		}

		internal static void RefreshTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Refresh(c);
			foreach (Transform t in go.transform.children.ToArray()) RefreshTree(t.gameObject);
		}

		internal static void Refresh(Component c)
		{
			if (!(c is MonoBehaviour m) || m.destroyed) return;
			bool active = m.m_go.activeInHierarchy;
			if (active && !m.awoken) { m.awoken = true; Call(m, "Awake", null, false, false); }
			bool want = m.enabled && m.m_go.activeInHierarchy && !m.destroyed;
			if (want && !m.onEnabled) { m.onEnabled = true; Call(m, "OnEnable", null, false, false); }
			else if (!want && m.onEnabled) { m.onEnabled = false; Call(m, "OnDisable", null, false, false); }
			if (!m.m_go.activeInHierarchy) StopCoroutines(m, r => true);
		}

		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		internal static void ScheduleDestroy(Object o, float delay) { if (!NotTransform(o)) return; toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + delay)); }
		internal static bool NotTransform(Object o)
		{
			if (o is Transform) Debug.LogError("Can't destroy Transform component of '" + o.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
			return !(o is Transform);
		}

		internal static void DestroyNow(Object o)
		{
			if (!Object.Alive(o)) return;
			if (o is GameObject go)
			{
				foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.transform.parent?.children.Remove(go.transform);
				go.destroyed = go.transform.destroyed = true;
				all.Remove(go);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour m)
				{
					if (m.onEnabled) { m.onEnabled = false; Call(m, "OnDisable", null, false, false); }
					if (m.awoken) Call(m, "OnDestroy", null, false, false);
					StopCoroutines(m, r => true);
					invokes.RemoveAll(i => i.target == m);
					behaviours.Remove(m);
				}
				c.destroyed = true;
				c.m_go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		// ---- frame ----
		static void RunFrame(float dt)
		{
			WWW.WaitPending(TimeSpan.FromSeconds(dt));
			Time.Advance(dt);
			MonoBehaviour[] ms = behaviours.ToArray();
			foreach (MonoBehaviour m in ms)
				if (!m.started && m.isActiveAndEnabled && !m.destroyed) { m.started = true; Call(m, "Start", null, false, false); }
			foreach (MonoBehaviour m in ms) if (m.started && m.isActiveAndEnabled && !m.destroyed) Call(m, "FixedUpdate", null, false, false);
			foreach (MonoBehaviour m in ms) if (m.started && m.isActiveAndEnabled && !m.destroyed) Call(m, "Update", null, false, false);
			foreach (Invocation i in invokes.ToArray())
			{
				if (Time.time < i.due || !invokes.Contains(i)) continue;
				if (i.repeat < 0f) invokes.Remove(i); else i.due += Math.Max(i.repeat, 0.0001f);
				if (!i.target.destroyed) Call(i.target, i.method, null, false, false);
			}
			StepCoroutines(false);
			foreach (GameObject go in all.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Animator a && a.enabled && !a.destroyed) a.Step(Time.deltaTime);
						else if (c is Animation an && an.enabled && !an.destroyed) an.Step(Time.deltaTime);
			foreach (MonoBehaviour m in ms) if (m.started && m.isActiveAndEnabled && !m.destroyed) Call(m, "LateUpdate", null, false, false);
			StepCoroutines(true);
			foreach (var d in toDestroy.ToArray())
				if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			if (pendingScene != null && (pendingOp == null || pendingOp.allowSceneActivation))
			{
				string s = pendingScene; pendingScene = null;
				SwitchScene(s);
				if (pendingOp != null) { pendingOp.Finish(); pendingOp = null; }
			}
		}

		// ---- messages ----
		internal static readonly object NoReceiver = new object();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1 && !mi.ContainsGenericParameters && !list.Any(b => b.GetBaseDefinition() == mi.GetBaseDefinition())));
			return methods[(type, name)] = list.ToArray();
		}

		/// <summary>Calls a message method by name (any access level); returns NoReceiver when the target has none.
		/// Exceptions are logged, as Unity does. An IEnumerator message (Start...) runs as a coroutine unless asked for.</summary>
		internal static object Call(object target, string name, object arg, bool wantEnumerator, bool withArg)
		{
			MethodInfo[] ms = Find(target.GetType(), name);
			if (ms.Length == 0) return NoReceiver;
			MethodInfo mi = ms.FirstOrDefault(x => x.GetParameters().Length == (arg != null || withArg ? 1 : 0)
					&& (arg == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))) ?? ms[0];
			ParameterInfo[] ps = mi.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				object r = mi.Invoke(target, args);
				if (!wantEnumerator && r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e, name);
				return r;
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { Debug.LogException(ex); }
			return null;
		}

		// ---- invokes ----
		class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		static readonly List<Invocation> invokes = new List<Invocation>();
		internal static void AddInvoke(MonoBehaviour m, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = m, method = method, due = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour m, string method) { invokes.RemoveAll(i => i.target == m && (method == null || i.method == method)); }

		// ---- coroutines ----
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method = null)
		{
			if (routine == null) return null;
			if (!owner.m_go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, root = routine, method = method };
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner == owner && which(c)) { c.done = true; coroutines.Remove(c); }
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object w = c.wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WaitForSeconds s) return Time.time >= s.until;
			if (w is Coroutine inner) return inner.done;
			if (w is AsyncOperation op) return op.isDone;
			if (w is WWW www) return www.isDone;
			return true;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && (endOfFrame || c.started != Time.frameCount) && Ready(c, endOfFrame)) Step(c);
		}

		static void Step(Coroutine c)
		{
			c.started = Time.frameCount;
			while (!c.done && c.stack.Count > 0)
			{
				IEnumerator e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); c.stack.Clear(); break; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = e.Current;
				if (y is IEnumerator nested && !(y is WWW)) { c.stack.Push(nested); continue; }
				if (y is WaitForSeconds s) s.until = Time.time + s.seconds;
				c.wait = y;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}
	}
}
