// Stand-in for the Unity host itself (the player loop), the part of the engine stand-in that a host
// program (the example, the tests) drives: the scene, the component lifecycle, messages by name,
// Invoke timers, frames and fixed steps, Instantiate, level loading, and delivering triggers and
// collisions. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal class Level
		{
			public string name;
			public Action build;
		}

		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly Dictionary<int, Level> levels = new Dictionary<int, Level>();
		internal static int? pendingLevel;
		static float fixedTime;

		// Empties the scene and every record, and sets level 0 loaded.
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear();
			invokes.Clear();
			levels.Clear();
			pendingLevel = null;
			fixedTime = 0;
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.held.Clear();
			Input.EndFrame();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Application.openedURLs.Clear();
			Application.quitRequested = false;
			Debug.logged.Clear();
			Debug.rays.Clear();
			AudioSource.playedAtPoint.Clear();
		}

		// A level the host can load: its index, its name, and what builds its objects.
		public static void AddLevel(int index, string name, Action build)
		{
			levels[index] = new Level { name = name, build = build };
		}

		// Loads a level at once, as the host does at start.
		public static void Load(int index)
		{
			pendingLevel = null;
			Predicate<GameObject> goes = go => go.transform.root.gameObject.inScene && !go.transform.root.gameObject.dontDestroy;
			foreach (GameObject go in objects.FindAll(goes))
				if (go.transform.parent == null && go.activeInHierarchy) Activate(go, false);
			foreach (GameObject go in objects.FindAll(goes)) go.destroyed = true;
			objects.RemoveAll(go => go.destroyed);
			invokes.RemoveAll(i => !i.target);
			Application.loadedLevel = index;
			Level level;
			Application.loadedLevelName = levels.TryGetValue(index, out level) ? level.name : "";
			if (level != null && level.build != null) level.build();
		}

		// A template outside the scene, for Instantiate: it never updates and finds never see it.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.inScene = false;
			return go;
		}

		// One frame of dt seconds: Start where due, the fixed steps, Update, Invoke timers, then a
		// level load asked for during the frame.
		public static void Frame(float dt = 0.02f)
		{
			float scaled = dt * Time.timeScale;
			ForEachLive(mb => { });
			fixedTime += scaled;
			while (fixedTime >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				ForEachLive(mb => Call(mb, "FixedUpdate"));
			}
			Time.deltaTime = scaled;
			ForEachLive(mb => Call(mb, "Update"));
			Time.time += scaled;
			RunInvokes();
			Input.EndFrame();
			if (pendingLevel.HasValue) Load(pendingLevel.Value);
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += dt) Frame(dt);
		}

		// Delivers a trigger message (OnTriggerEnter2D, OnTriggerStay2D, OnTriggerExit2D) to both
		// sides, as the physics engine does when the two enabled colliders touch.
		public static void Trigger(string message, Collider2D a, Collider2D b)
		{
			if (!a.live || !b.live) return;
			a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
		}

		// Whether two live colliders' boxes overlap, for a host that delivers triggers as bodies move.
		public static bool Overlap(Collider2D a, Collider2D b)
		{
			if (!a.live || !b.live) return false;
			Vector2 amin, amax, bmin, bmax;
			a.Bounds(out amin, out amax);
			b.Bounds(out bmin, out bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y;
		}

		public static void Collide(Collider2D a, Collider2D b)
		{
			if (!a.live || !b.live) return;
			a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = b }, SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = a }, SendMessageOptions.DontRequireReceiver);
		}

		static void ForEachLive(Action<MonoBehaviour> call)
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.enabled || !go.activeInHierarchy) continue;
					if (!mb.started)
					{
						mb.started = true;
						Call(mb, "Start");
					}
					if (mb.enabled && go.activeInHierarchy) call(mb);
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay)
		{
			invokes.Add(new Timer { target = target, method = method, due = Time.time + delay });
		}

		static void RunInvokes()
		{
			while (true)
			{
				Timer next = null;
				foreach (Timer t in invokes)
					if (t.due <= Time.time + 1e-5f && (next == null || t.due < next.due)) next = t;
				if (next == null) return;
				invokes.Remove(next);
				if (next.target) Call(next.target, next.method);
			}
		}

		// Awake the first time, then OnEnable, for a component whose object has become active.
		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		// go and the objects under it that are active themselves have become active (or inactive).
		internal static void Activate(GameObject go, bool on)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				if (on) Wake(mb);
				else if (mb.enabled && mb.awoken) Call(mb, "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject, on);
		}

		internal static bool Call(MonoBehaviour mb, string method) { return Call(mb, method, null, false); }

		// Calls the method of that name, private ones included; one that takes a value gets it.
		static bool Call(MonoBehaviour mb, string method, object value, bool hasValue)
		{
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length > 1 || ps.Length == 1 && !hasValue) continue;
					try
					{
						m.Invoke(mb, ps.Length == 1 ? new[] { value } : null);
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return true;
				}
			}
			return false;
		}

		internal static void Send(IEnumerable<GameObject> targets, string method, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in targets)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && Call(mb, method, value, value != null)) received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		// Copies the object (or the object of the component), its components' public fields and its
		// children; references inside the copied hierarchy point at the copies.
		internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.SetActiveSilently(false);
			copy.SetActive(source.activeSelf);
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.SetActiveSilently(false);
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component cc = copy.AddComponent(c.GetType());
				map[c] = cc;
				Behaviour b = c as Behaviour;
				if (b != null) ((Behaviour)cc).enabled = b.enabled;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
				childCopy.SetActiveSilently(child.gameObject.activeSelf);
			}
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && t.Assembly != typeof(Host).Assembly || f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null && map.ContainsKey(o)) return map[o];
			Array array = value as Array;
			if (array == null) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
