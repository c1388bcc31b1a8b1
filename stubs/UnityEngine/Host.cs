// Stand-in for the Unity engine's player loop (no engine can be had here): the host registers scene
// builders, loads scenes, steps frames and hands in the keys and touches of the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<(GameObject go, float due)> destroys = new List<(GameObject, float)>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<Action> posted = new List<Action>();
		internal static List<KeyCode> keys = new List<KeyCode>(), nextKeys = new List<KeyCode>();
		internal static List<Touch> touches = new List<Touch>(), nextTouches = new List<Touch>();
		internal static int frame;
		static bool building;
		static string pending;
		static AsyncOperation loading;

		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;

		public static void Register(string scene, Action build) => builders[scene] = build;

		/// <summary>Destroys the loaded scene's objects and builds the named one; its scripts wake when it is built.</summary>
		public static void Load(string scene)
		{
			foreach (var g in objects.Where(g => g.transform.parent == null).ToArray()) Remove(g);
			posted.Clear();
			destroys.Clear();
			nextKeys.Clear();
			nextTouches.Clear();
			loading = null;
			Console.WriteLine("[scene " + scene + "]");
			Application.loadedLevelName = scene;
			building = true;
			try { builders[scene](); }
			finally { building = false; }
			foreach (var m in scripts.ToArray()) Refresh(m);
		}

		internal static void LoadLater(string scene) => pending = scene;

		internal static AsyncOperation LoadAsync(string scene)
		{
			loading = new AsyncOperation { scene = scene };
			return loading;
		}

		/// <summary>Takes an object and its children out of the scene: Instantiate copies it in.</summary>
		public static void Prefab(GameObject go)
		{
			foreach (var g in Subtree(go))
			{
				g.inScene = false;
				objects.Remove(g);
				scripts.RemoveAll(m => m.gameObject == g);
			}
		}

		/// <summary>Any scene object of that name, active or not.</summary>
		public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name);

		public static string Pref(string key) => PlayerPrefs.values.TryGetValue(key, out var v) ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : "";

		public static void Key(KeyCode key) => nextKeys.Add(key);
		public static void Touch(Touch touch) => nextTouches.Add(touch);

		/// <summary>Runs an outside package's callback in the next frame.</summary>
		public static void Post(Action action) => posted.Add(action);

		/// <summary>One frame of the given real step.</summary>
		public static void Step(float realStep)
		{
			frame++;
			keys = nextKeys; nextKeys = new List<KeyCode>();
			touches = nextTouches; nextTouches = new List<Touch>();
			Time.deltaTime = realStep * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var a in posted.ToArray()) { posted.Remove(a); Guard(a.Method.Name, () => a()); }
			var now = scripts.ToArray();
			foreach (var m in now.Where(m => m.live && !m.started)) { m.started = true; Call(m, "Start"); }
			foreach (var m in now.Where(m => m.live && m.started)) Call(m, "Update");
			foreach (var i in invokes.Where(i => i.frame < frame && i.due <= Time.time).OrderBy(i => i.due).ToArray())
			{
				if (invokes.Remove(i) && !i.owner.destroyed) Call(i.owner, i.method);
			}
			foreach (var c in routines.Where(c => c.frame < frame && c.resume <= Time.time).ToArray())
				if (routines.Contains(c)) Advance(c);
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToArray()) { destroys.Remove(d); Remove(d.go); }
			if (loading != null && ++loading.frames == 10)
			{
				pending = loading.scene;
				loading.isDone = true;
				loading = null;
			}
			if (pending != null)
			{
				var scene = pending;
				pending = null;
				Load(scene);
			}
		}

		internal static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (var child in go.transform.children.ToArray())
				foreach (var g in Subtree(child.gameObject)) yield return g;
		}

		/// <summary>Sends Awake, OnEnable and OnDisable as the script's object and switch now stand.</summary>
		internal static void Refresh(MonoBehaviour m)
		{
			if (building || !m.gameObject.inScene) return;
			bool on = !m.destroyed && m.gameObject.activeInHierarchy;
			if (on && !m.awake) { m.awake = true; Call(m, "Awake"); }
			if (!on) routines.RemoveAll(c => c.owner == m);
			bool live = on && m.enabled;
			if (live == m.live) return;
			m.live = live;
			Call(m, live ? "OnEnable" : "OnDisable");
		}

		internal static void Advance(Coroutine c)
		{
			bool more = false;
			Guard(c.owner.GetType().Name + " coroutine", () => more = c.routine.MoveNext());
			if (!more) { routines.Remove(c); return; }
			c.resume = Time.time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
			c.frame = frame;
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			foreach (var g in Subtree(go).ToArray())
			{
				g.destroyed = true;
				objects.Remove(g);
				foreach (var c in g.components)
				{
					c.destroyed = true;
					if (c is MonoBehaviour m) { Refresh(m); if (m.awake) Call(m, "OnDestroy"); scripts.Remove(m); invokes.RemoveAll(i => i.owner == m); }
				}
			}
			go.transform.parent = null;
		}

		/// <summary>A copy of the object with its scripts' field values and its children; its scripts wake in Enliven.</summary>
		internal static GameObject Copy(GameObject original, Transform parent)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)Clone.Invoke(c, null);
				clone.destroyed = false;
				if (clone is MonoBehaviour m) { m.awake = m.live = m.started = false; }
				var was = building;
				building = true;
				copy.Attach(clone);
				building = was;
			}
			foreach (var child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		static readonly MethodInfo Clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>Wakes or stops the scripts of an object and its children as they now stand.</summary>
		internal static void Enliven(GameObject go)
		{
			foreach (var g in Subtree(go))
				foreach (var m in g.components.OfType<MonoBehaviour>().ToArray()) Refresh(m);
		}

		/// <summary>Calls a script's method by name, private too; false when it has none taking that many arguments.</summary>
		internal static bool Call(object target, string name, params object[] args)
		{
			var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == args.Length);
			if (method == null) return false;
			var values = method.GetParameters().Select((p, i) => args[i] is string s && p.ParameterType != typeof(string) && p.ParameterType != typeof(object)
				? Convert.ChangeType(s, p.ParameterType, System.Globalization.CultureInfo.InvariantCulture) : args[i]).ToArray();
			Guard(target.GetType().Name + "." + name, () => method.Invoke(target, values));
			return true;
		}

		// An exception thrown from a message is printed and the frame goes on, as in the engine.
		static void Guard(string where, Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
			}
		}
	}
}
