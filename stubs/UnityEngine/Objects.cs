// Stand-in for the Unity engine (UnityEngine.dll): objects, game objects, components and the
// SendMessage family, as the scripts in src/ call them. Not Unity's code; see Host.cs for the host's side.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	public class Object
	{
		string objectName = "";

		internal virtual bool alive { get { return true; } }

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.alive; }

		/// <summary>
		/// Goes through Host.Clone, which also copies private fields of this program's own script
		/// types, unlike Unity, which copies only serialized fields, so a plain private field set
		/// at run time carries over to the copy here.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return Host.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Host.Clone(original, position, rotation);
		}

		/// <summary>
		/// Any object here marks its root to survive loads, even a child, unlike Unity, which keeps
		/// only root objects and warns for a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.dontDestroy = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		internal bool inScene = true;
		internal bool dontDestroy;
		bool active = true;

		public int layer;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.owner = this;
			components.Add(t);
			Host.objects.Add(this);
		}

		internal override bool alive { get { return !destroyed; } }

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active) return false;
				Transform p = transform.parent;
				return p == null ? inScene : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Host.Activate(this, !was);
		}

		internal void SetActiveSilently(bool value) { active = value; }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && activeInHierarchy) Host.Wake(mb);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				T found = c as T;
				if (found != null) return found;
			}
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Host.Send(new[] { this }, methodName, value, options);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			List<GameObject> all = new List<GameObject>();
			transform.Collect(all);
			Host.Send(all, methodName, parameter, options);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects.ToArray())
				if (go.activeInHierarchy && go.name == name) return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null here, and an empty array from
		/// FindGameObjectsWithTag below, unlike Unity, which throws for it.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Host.objects.ToArray())
				if (go.activeInHierarchy && go.tag == tag) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		internal override bool alive { get { return owner != null && !owner.destroyed; } }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }

		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, SendMessageOptions.RequireReceiver); }

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			List<GameObject> chain = new List<GameObject>();
			for (Transform t = transform; t != null; t = t.parent) chain.Add(t.gameObject);
			Host.Send(chain, methodName, null, options);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && owner.activeInHierarchy) Host.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time); }

		public bool IsInvoking(string methodName) { return Host.invokes.Exists(i => i.target == this && i.method == methodName); }

		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.target == this); }

		public static void print(object message) { Debug.Log(message); }
	}
}
