// Stand-in for the Unity engine's player loop. Not the engine: the host (a test or the example)
// builds the objects a scene would hold and calls Step to run frames; Reset clears everything
// between runs. Each frame: pending Start, fixed step (physics, WaitForFixedUpdate), Update,
// coroutines, LateUpdate, end of frame (WaitForEndOfFrame, deferred Destroy, scene change).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Length of one frame in unscaled seconds; one fixed step a frame at timeScale 1.</summary>
		public const float FrameTime = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static float fixedTime;
		internal static int frame;
		internal static string pendingScene;
		internal static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
		static readonly List<Action> atEndOfFrame = new List<Action>();

		/// <summary>For the other stand-ins: something a service finishes later, at the end of the frame.</summary>
		internal static void Later(Action action) { atEndOfFrame.Add(action); }

		/// <summary>Exceptions thrown by the game's callbacks; the engine logs them and goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		/// <summary>Clears the scene, assets, PlayerPrefs, time, input, scene name and every record.</summary>
		public static void Reset(string sceneName = "")
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); coroutines.Clear(); pendingDestroy.Clear(); pendingLoads.Clear(); errors.Clear(); atEndOfFrame.Clear();
			pendingScene = null; frame = 0; fixedTime = 0f;
			Time.Reset(); Input.Reset(); Screen.Reset(); Application.Reset(sceneName);
			// A fixed seed makes each run repeat the same random numbers. Unity seeds Random with
			// an arbitrary value each time the player starts.
			PlayerPrefs.DeleteAll(); Resources.Reset(); Random.InitState(0);
			AudioListener.volume = 1f; Handheld.vibrateCount = 0;
			Social.Reset(); AndroidJavaObject.startedActivities.Clear();
			Advertise.AdvertiseManager.Reset(); GooglePlayGames.PlayGamesPlatform.activateCount = 0;
		}

		/// <summary>Runs frames until the given unscaled time has passed.</summary>
		public static void Step(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			// Each frame advances exactly FrameTime of unscaled time. In Unity, a frame lasts as
			// long as the real clock says it did.
			Time.Advance(FrameTime);
			Input.NextFrame();
			RunStarts();
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				// No behaviour's FixedUpdate is called in this loop, unlike Unity, which calls it
				// on each enabled behaviour every fixed step. Only the rigidbody turn and the
				// WaitForFixedUpdate resumption run here.
				Rigidbody.StepAll(Time.fixedDeltaTime);
				Resume(c => c.waitingFor is WaitForFixedUpdate);
			}
			CallAll("Update");
			Resume(c => c.sinceFrame < frame && (c.waitingFor is WaitForSeconds ? Time.exact >= c.until - 1e-5
				: !(c.waitingFor is WaitForFixedUpdate || c.waitingFor is WaitForEndOfFrame)));
			CallAll("LateUpdate");
			Resume(c => c.waitingFor is WaitForEndOfFrame);
			EndOfFrame();
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 4; pass++)
			{
				List<Behaviour> waiting = Behaviours().Where(b => b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy).ToList();
				if (waiting.Count == 0) return;
				foreach (Behaviour b in waiting)
					if (!b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			}
		}

		static void CallAll(string method)
		{
			foreach (Behaviour b in Behaviours().ToList())
				if (b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, method);
		}

		static IEnumerable<Behaviour> Behaviours()
		{
			foreach (GameObject go in objects.ToList())
				foreach (Component c in go.components.ToList())
					if (c is Behaviour b) yield return b;
		}

		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed && !o.asset).ToList(); }

		internal static void Register(GameObject go) { objects.Add(go); }

		// ---- callbacks ----

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			if (methods.TryGetValue((type, name, parameters), out MethodInfo cached)) return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			methods[(type, name, parameters)] = found;
			return found;
		}

		/// <summary>Calls a parameterless engine message if the behaviour has it; an exception is logged.</summary>
		internal static void Call(Behaviour b, string method)
		{
			MethodInfo m = FindMethod(b.GetType(), method, 0);
			if (m != null) Invoke(m, b, null);
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { errors.Add(e.InnerException); return null; }
		}

		/// <summary>SendMessage: every MonoBehaviour of an active object that has the method gets it.</summary>
		internal static bool Send(GameObject go, string method, object value, bool hasValue, bool require)
		{
			bool any = false;
			if (go.activeInHierarchy)
				foreach (Component c in go.components.ToList())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					MethodInfo one = hasValue ? FindMethod(c.GetType(), method, 1) : null;
					if (one != null && (value == null || one.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
					{ Invoke(one, c, new[] { value }); any = true; continue; }
					MethodInfo none = FindMethod(c.GetType(), method, 0);
					if (none != null) { Invoke(none, c, null); any = true; }
				}
			// Unity logs an error when a required message has no receiver and carries on. This
			// stub throws MissingMethodException instead.
			if (!any && require) throw new MissingMethodException("SendMessage " + method + " has no receiver!");
			return any;
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		/// <summary>Sends Awake/OnEnable or OnDisable through an object whose active state in the hierarchy changed.</summary>
		internal static void Propagate(GameObject go, bool nowActive)
		{
			if (go.activeInHierarchy != nowActive) return;
			foreach (Component c in go.components.ToList())
			{
				if (!(c is Behaviour b) || b.destroyed || go.activeInHierarchy != nowActive) continue;
				if (nowActive) Wake(b);
				else if (b.awoken && b.enabled) Call(b, "OnDisable");
			}
			if (!nowActive) coroutines.RemoveAll(co => co.owner.gameObject == go && (co.done = true));
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Propagate(child.gameObject, nowActive);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { errors.Add(e); more = false; }
			if (!more) { Finish(co); return; }
			object wait = co.routine.Current;
			co.waitingFor = wait;
			co.sinceFrame = frame;
			if (wait is WaitForSeconds w) co.until = Time.exact + w.seconds;
			if (wait is Coroutine inner && inner.done) Advance(co);
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			coroutines.Remove(co);
			foreach (Coroutine parent in coroutines.Where(p => p.waitingFor == (object)co).ToList())
				if (!parent.done) Advance(parent);
		}

		static void Resume(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || co.waitingFor is Coroutine) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if (ready(co)) Advance(co);
			}
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneObject(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			WakeTree(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			Transform t = new Transform
			{
				localPosition = source.transform.localPosition,
				localRotation = source.transform.localRotation,
				localScale = source.transform.localScale
			};
			t.AttachUnder(parent);
			GameObject copy = new GameObject(source.name, t) { tag = source.tag };
			copy.SetActiveSilently(source.activeSelf);
			map[source] = copy;
			map[source.transform] = t;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component clone = (Component)c.CloneShallow();
				if (clone is Behaviour b) { b.awoken = false; b.started = false; }
				copy.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children) CloneObject(child.gameObject, t, map);
			return copy;
		}

		/// <summary>Points references into the cloned hierarchy at the copies; arrays are copied.</summary>
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component) && type != null; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
					else if (value is Array array && !f.IsInitOnly)
					{
						Array copy = (Array)array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
				}
		}

		static void WakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList())
				if (c is Behaviour b && !b.destroyed && go.activeInHierarchy) Wake(b);
			foreach (Transform child in go.transform.children.ToList()) WakeTree(child.gameObject);
		}

		// ---- Destroy and scene change ----

		internal static void DeferDestroy(Object obj)
		{
			if (!(obj is null) && !pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
		}

		static void EndOfFrame()
		{
			List<Action> finished = atEndOfFrame.ToList();
			atEndOfFrame.Clear();
			foreach (Action action in finished)
			{
				try { action(); }
				catch (Exception e) { errors.Add(e); }
			}
			List<Object> now = pendingDestroy.ToList();
			pendingDestroy.Clear();
			foreach (Object obj in now)
			{
				if (obj.destroyed) continue;
				if (obj is GameObject go) DestroyObject(go);
				else if (obj is Component c)
				{
					// A destroyed component gets only OnDisable. OnDestroy is never sent here or
					// in DestroyObject, unlike Unity, which sends it to each awoken MonoBehaviour.
					if (c is Behaviour b && b.enabled && b.awoken && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
					coroutines.RemoveAll(co => co.owner == c && (co.done = true));
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
			if (pendingScene != null)
			{
				foreach (GameObject go in SceneObjects()) if (go.transform.parent == null) DestroyObject(go);
				// Only the scene name changes: no objects of the new scene are built or woken, as
				// Unity would do when loading it. The host must create them.
				Application.loadedLevelName = pendingScene;
				pendingScene = null;
				Time.timeSinceLevelLoad = 0f;
				foreach (AsyncOperation op in pendingLoads) op.isDone = true;
				pendingLoads.Clear();
			}
		}

		static void DestroyObject(GameObject go)
		{
			if (go.activeInHierarchy) { go.SetActiveSilently(false); Propagate(go, false); go.SetActiveSilently(true); }
			MarkDestroyed(go);
			go.transform.Detach();
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList()) MarkDestroyed(child.gameObject);
			coroutines.RemoveAll(co => co.owner.gameObject == go && (co.done = true));
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}
	}
}
