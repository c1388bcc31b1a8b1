// Stand-in for the Unity engine's object model (no engine can be had here): game objects, components,
// transforms and the script life cycle, with only the members the game's scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object counts as missing, as in the engine.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var copy = Host.Copy(original as GameObject, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Enliven(copy);
			return copy as T;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			// Only a GameObject is queued; a component passed here stays in place, whereas Unity's
			// Destroy removes that component from its object.
			var go = obj as GameObject;
			if (go != null) Host.destroys.Add((go, Time.time + t));
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => self; set => SetActive(value); }

		public void SetActive(bool value)
		{
			self = value;
			Host.Enliven(this);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m && inScene) { Host.scripts.Add(m); Host.Refresh(m); }
		}

		public void SendMessage(string methodName) => Send(methodName, new object[0], SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => Send(methodName, new[] { value }, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => Send(methodName, new object[0], options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(methodName, new[] { value }, options);

		void Send(string methodName, object[] args, SendMessageOptions options)
		{
			bool received = false;
			foreach (var m in components.OfType<MonoBehaviour>().ToArray()) received |= Host.Call(m, methodName, args);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The name is compared whole, while Unity reads a slash in it as a path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// A tag that was never defined gives an empty array here, whereas Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;
		Quaternion localRotation = Quaternion.identity;
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localEulerAngles
		{
			get => euler;
			set { euler = value; localRotation = Quaternion.Euler(value); }
		}

		public Quaternion rotation
		{
			get => up == null ? localRotation : up.rotation * localRotation;
			set
			{
				localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
				euler = localRotation.eulerAngles;
			}
		}

		public Vector3 position
		{
			// Parent scale is left out here, whereas Unity's world position scales the local
			// offset by the parents' scales.
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Vector3 forward => rotation * Vector3.forward;

		// Keeps the local values, so a new child sits at its parent's origin until moved.
		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set { on = value; if (this is MonoBehaviour m) Host.Refresh(m); }
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resume;
		internal int frame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, live, started;

		public void Invoke(string methodName, float time) => Host.invokes.Add(new Invocation { owner = this, method = methodName, due = Time.time + time, frame = Host.frame });
		public void CancelInvoke() => Host.invokes.RemoveAll(i => i.owner == this);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Host.routines.Add(c);
			Host.Advance(c);
			return c;
		}

		public static void print(object message) => Debug.Log(message);
	}

	class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal float due;
		internal int frame;
	}
}
