// Stand-in for the Unity engine's objects, components and frame loop (UnityEngine): not the
// engine, just what the game's scripts call, so that they run in a console host. Engine is the
// host's side: scenes, frames, taps and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		// A destroyed object tests false, as in Unity.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			if (clone.activeInHierarchy) Engine.Wake(clone);
			return clone;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			if (t > 0) { Engine.destroyAt.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); return; }
			if (!obj) return;
			// The object is destroyed at once, mid-frame, unlike Unity, where Destroy takes effect
			// only after the current update loop.
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (c != null) c.gameObject.components.Remove(c);
			if (go == null) return;
			foreach (Component part in go.components) part.destroyed = true;
			foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
			go.transform.parent = null;
			Engine.objects.Remove(go);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.persistent = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.Live<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool persistent;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Engine.Wake(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		// A Transform added replaces the object's own (a UI object's RectTransform).
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			if (c is Transform) { components.Remove(transform); transform = c as Transform; }
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value)
		{
			// A message that no component takes is dropped silently, unlike Unity, whose default
			// SendMessage logs an error when nothing receives it.
			foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				// Each component is a shallow copy: fields pointing at the original's objects
				// still point there, and collections are shared. Unity, by contrast, points
				// references inside the cloned hierarchy at the clone's own objects.
				Component part = (Component)c.Copy();
				part.gameObject = copy;
				copy.components.Add(part);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Only the parents' positions add up here and their scale is ignored, unlike Unity,
			// where a parent's scale and rotation apply to its children.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform GetChild(int index) { return children[index]; }
	}

	public class RectTransform : Transform { }

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class WaitForEndOfFrame { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		// Runs the routine to its first yield; each yield resumes at the end of a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public static class Engine
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float at, repeat; }

		public static float step = 1f / 60;
		internal static int frame;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<float, Object>> destroyAt = new List<KeyValuePair<float, Object>>();
		internal static string pendingLevel;
		static List<IEnumerator> endOfFrame = new List<IEnumerator>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		// Ends every object, even those kept across scenes, and sets time and input back.
		public static void Reset()
		{
			foreach (GameObject o in objects.ToList()) Object.Destroy(o);
			invokes.Clear(); destroyAt.Clear(); endOfFrame.Clear(); touching.Clear();
			pendingLevel = null;
			Application.loadedLevelName = null;
			Time.time = 0; Time.timeScale = 1;
			AudioListener.pause = false;
		}

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		// Takes an object built for a scene out of it: a prefab that Instantiate copies.
		public static GameObject Asset(GameObject prefab)
		{
			objects.Remove(prefab);
			return prefab;
		}

		public static void Tap() { Input.tapFrame = frame + 1; }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame();
		}

		// Sends a message by name to every running behaviour, as Unity sends OnApplicationPause.
		public static void Send(string methodName, object value)
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) Call(b, methodName, value);
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (Invocation i in invokes.ToList())
			{
				if (!invokes.Contains(i) || i.at > Time.time) continue;
				if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
				Call(i.target, i.method);
			}
			invokes.RemoveAll(i => i.target.destroyed);
			Physics(Time.deltaTime);
			foreach (IEnumerator routine in endOfFrame.ToList()) { endOfFrame.Remove(routine); Resume(routine); }
			foreach (KeyValuePair<float, Object> d in destroyAt.ToList())
				if (d.Key <= Time.time) { destroyAt.Remove(d); Object.Destroy(d.Value); }
			if (pendingLevel != null) Load();
		}

		// Rigidbodies fall under gravity; two colliders that start to overlap both hear of it.
		static void Physics(float dt)
		{
			if (dt == 0) return;
			foreach (Rigidbody2D r in Live<Rigidbody2D>())
			{
				r.velocity.y -= 9.81f * dt;
				r.transform.position = r.transform.position + (Vector3)(r.velocity * dt);
			}
			List<Collider2D> colliders = Live<Collider2D>();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int a = 0; a < colliders.Count; a++)
				for (int b = a + 1; b < colliders.Count; b++)
				{
					Collider2D one = colliders[a], other = colliders[b];
					if (!one.Overlaps(other)) continue;
					now.Add((one, other));
					if (touching.Contains((one, other))) continue;
					// Any overlapping pair reports here, even with no Rigidbody2D on either. Unity
					// sends trigger messages only when one of the two has a body and one is a
					// trigger.
					one.gameObject.SendMessage("OnTriggerEnter2D", other);
					other.gameObject.SendMessage("OnTriggerEnter2D", one);
				}
			touching = now;
		}

		static void Load()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject o in objects.ToList())
				if (o.transform.parent == null && !o.persistent) Object.Destroy(o);
			Application.loadedLevelName = name;
			scenes[name]();
			foreach (GameObject o in objects.ToList())
				if (o.transform.parent == null && o.activeSelf) Wake(o);
		}

		internal static void Wake(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Wake(child.gameObject);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) endOfFrame.Add(routine);
		}

		internal static List<T> Live<T>() where T : Component
		{
			List<T> live = new List<T>();
			foreach (GameObject o in objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is T && (!(c is Behaviour) || ((Behaviour)c).enabled)) live.Add((T)c);
			return live;
		}

		// Calls a method by name, as Unity calls Awake, Update, messages and Invoke; an exception
		// is logged and the game goes on.
		internal static void Call(Component c, string methodName, params object[] args)
		{
			if (c.destroyed) return;
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}
	}
}
