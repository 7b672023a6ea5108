// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour). Not the engine: a plain replacement so the game's scripts run under
// dotnet. Life cycle, SendMessage and Instantiate work as the engine does them; the frame loop that
// drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Plain reference identity here, so Equals(null) on a destroyed object gives false, while
		/// Unity's Equals follows the same rule as == and treats a destroyed object as equal to
		/// null.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal Object CloneShallow() { return (Object)MemberwiseClone(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Host.Clone(original);
			Transform t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return copy;
		}

		public static void Destroy(Object obj) { Host.DeferDestroy(obj); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T found) return found;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset;
		bool active = true;
		readonly Transform objectTransform;

		public string tag = "Untagged";
		public Transform transform { get { return objectTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && !asset && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name) : this(name, new Transform()) { }
		internal GameObject(string name, Transform t)
		{
			this.name = name;
			objectTransform = t;
			t.gameObject = this;
			components.Add(t);
			Host.Register(this);
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy) Host.Propagate(this, !before);
		}
		internal void SetActiveSilently(bool value) { active = value; }

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			if (activeInHierarchy && c is Behaviour b) Host.Wake(b);
			return c;
		}
		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T found && !c.destroyed) return found;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			if (activeInHierarchy) { T own = GetComponent<T>(); if (own != null) return own; }
			for (int i = 0; i < transform.childCount; i++)
			{
				T found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public void SendMessage(string methodName) { Host.Send(this, methodName, null, false, true); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value, true, true); }
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Host.Send(this, methodName, null, false, options == SendMessageOptions.RequireReceiver);
		}
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Host.Send(this, methodName, value, true, options == SendMessageOptions.RequireReceiver);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.SceneObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			bool any = false;
			for (Transform t = transform; t != null; t = t.parent)
				any |= Host.Send(t.gameObject, methodName, null, false, false);
			// This stub throws MissingMethodException when nothing on the chain up to the root
			// answers, whereas Unity only logs an error and goes on.
			if (!any && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && !destroyed && gameObject.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName, 0);
			if (m == null) throw new MissingMethodException(GetType().Name, methodName);
			return Host.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal int sinceFrame;
		internal double until;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
