// Stand-in for the engine's player loop. This is the one class that goes beyond the engine's own API:
// what the host needs to register scenes and prefabs, set the input of the next frame, advance a
// frame and quit. Message order per frame: mouse messages, Start, Update, coroutines, end-of-frame
// destroys, then a requested scene load, then a requested quit.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		static List<Component> pendingAwake;
		static int templateDepth;
		static string pendingScene;
		static GameObject pressed, hovered;

		/// <summary>Seconds a frame lasts before Time.timeScale.</summary>
		public static float FrameTime = 1f / 60f;
		public static string SceneName { get; private set; } = string.Empty;
		/// <summary>The last scene the game asked for, built or not.</summary>
		public static string LastRequestedScene { get; private set; }
		/// <summary>Exceptions thrown by scripts; the frame goes on after each, as in the engine.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested;
		public static bool HasQuit { get; private set; }

		public static IEnumerable<GameObject> LiveObjects { get { return Objects.ToArray(); } }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterPrefab(string path, Func<GameObject> build) { prefabBuilders[path] = build; prefabs.Remove(path); }

		/// <summary>A registered prefab, built once as a template outside the scene; null if none.</summary>
		public static GameObject Prefab(string path)
		{
			GameObject go;
			if (prefabs.TryGetValue(path, out go)) return go;
			Func<GameObject> build;
			if (!prefabBuilders.TryGetValue(path, out build)) return null;
			go = BuildTemplate(build);
			prefabs[path] = go;
			return go;
		}

		/// <summary>Builds objects that stay out of the scene (a prefab or placeholder asset).</summary>
		public static GameObject BuildTemplate(Func<GameObject> build)
		{
			templateDepth++;
			try { return build(); }
			finally { templateDepth--; }
		}

		/// <summary>Replaces the loaded scene at once (the first scene, or a test's).</summary>
		public static void LoadScene(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
				throw new ArgumentException("Scene '" + name + "' is not built.");
			foreach (GameObject go in Objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			SceneName = name;
			pendingAwake = new List<Component>();
			try { build(); }
			finally
			{
				List<Component> list = pendingAwake;
				pendingAwake = null;
				foreach (Component c in list) awakeOne(c);
			}
			SceneManagement.SceneManager.RaiseLoaded();
		}

		internal static void RequestScene(string name)
		{
			LastRequestedScene = name;
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' is not built yet.");
				return;
			}
			pendingScene = name;
		}

		// ---- input for the next frame ----
		public static void MoveMouse(Vector3 screenPosition) { Input.mousePos = screenPosition; }
		public static void Press(int button) { Input.down[button] = Input.held[button] = true; }
		public static void Release(int button) { Input.up[button] = true; Input.held[button] = false; }
		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

		/// <summary>Plays one frame.</summary>
		public static void Frame()
		{
			// Time moves by the fixed FrameTime each frame, unlike Unity, where a frame lasts as
			// long as it really took.
			Time.advance(FrameTime);
			mouseMessages();
			for (int pass = 0; pass < 8 && runStarts(); pass++) { }
			// Only Update is sent each frame. LateUpdate, FixedUpdate and OnGUI, which Unity also
			// calls, never run here.
			foreach (GameObject go in Objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.started && mb.isActiveAndEnabled && !dying(mb)) Call(mb, "Update", null);
				}
			}
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && co.lastFrame < Time.frameCount && (co.resumeAt < 0 || Time.time >= co.resumeAt - 1e-4f)) Step(co);
			coroutines.RemoveAll(co => co.done);
			processDestroys();
			if (pendingScene != null)
			{
				string s = pendingScene;
				pendingScene = null;
				LoadScene(s);
			}
			if (QuitRequested && !HasQuit) quit();
			Input.endFrame();
		}

		/// <summary>Plays frames for the given seconds of unscaled time.</summary>
		public static void Play(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f && !HasQuit; t += FrameTime) Frame();
		}

		/// <summary>Sends OnApplicationQuit to every script and saves the preferences.</summary>
		public static void Quit()
		{
			if (!HasQuit) quit();
		}

		/// <summary>Empties the world (for tests): no object, coroutine, input or scene is left.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray()) markDestroyed(go);
			Objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			prefabs.Clear();
			pendingAwake = null;
			pendingScene = null;
			pressed = hovered = null;
			SceneName = string.Empty;
			LastRequestedScene = null;
			QuitRequested = HasQuit = false;
			Errors.Clear();
			Time.reset();
			Input.reset();
			SceneManagement.SceneManager.ClearHandlers();
		}

		static void quit()
		{
			HasQuit = true;
			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed) Call(c, "OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		// ---- registration and lifecycle ----
		internal static void Register(GameObject go)
		{
			if (templateDepth > 0) go.isTemplate = true;
			else Objects.Add(go);
		}

		internal static void Added(Component c)
		{
			if (c.go.isTemplate) return;
			if (pendingAwake != null) pendingAwake.Add(c);
			else awakeOne(c);
		}

		/// <summary>Awake and OnEnable for the scripts of a new or newly active hierarchy.</summary>
		internal static void Awaken(GameObject go)
		{
			if (go.isTemplate) return;
			foreach (Component c in go.components.ToArray())
			{
				if (pendingAwake != null) pendingAwake.Add(c);
				else awakeOne(c);
			}
			foreach (Transform child in go.transform) Awaken(child.gameObject);
		}

		static void awakeOne(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.destroyed || !mb.go.activeInHierarchy) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
				if (mb.isActiveAndEnabled) Call(mb, "OnEnable", null);
			}
			else if (mb.isActiveAndEnabled) Call(mb, "OnEnable", null);
		}

		internal static void Disabled(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && mb.enabled && !mb.destroyed)
				{
					Call(mb, "OnDisable", null);
					mb.StopAllCoroutines();
				}
			}
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf) Disabled(child.gameObject);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.go.isTemplate || !mb.go.activeInHierarchy) return;
			if (!mb.awoken) { awakeOne(mb); return; }
			Call(mb, mb.enabled ? "OnEnable" : "OnDisable", null);
		}

		/// <summary>A script destroyed this frame, or on an object destroyed this frame, gets no more Update.</summary>
		static bool dying(MonoBehaviour mb)
		{
			if (mb.dying) return true;
			for (Transform t = mb.transform; t != null; t = t.parent)
				if (t.gameObject.dying) return true;
			return false;
		}

		static bool runStarts()
		{
			bool any = false;
			foreach (GameObject go in Objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.started || !mb.awoken || !mb.isActiveAndEnabled || dying(mb)) continue;
					mb.started = true;
					any = true;
					Call(mb, "Start", null);
				}
			}
			return any;
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject go in Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) { r.Add(go); continue; }
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled)) r.Add(c);
			}
			return r;
		}

		// ---- destroying ----
		internal static void QueueDestroy(Object obj, float delay)
		{
			if (obj == null) return;
			if (delay <= 0f) obj.dying = true;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void processDestroys()
		{
			for (int i = 0; i < destroyQueue.Count; i++)
			{
				if (destroyQueue[i].Value > Time.time + 1e-4f) continue;
				Object o = destroyQueue[i].Key;
				destroyQueue.RemoveAt(i--);
				DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.Detach();
				destroyTree(go, go.activeInHierarchy);
				return;
			}
			Component c = obj as Component;
			if (c == null) { obj.destroyed = true; return; }
			if (c is Transform) { DestroyNow(c.go); return; }
			farewell(c, c.go.activeInHierarchy);
			c.destroyed = true;
			c.go.components.Remove(c);
		}

		static void destroyTree(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray()) farewell(c, active && go.activeSelf);
			foreach (Transform child in go.transform) destroyTree(child.gameObject, active && go.activeSelf);
			markDestroyed(go);
		}

		static void farewell(Component c, bool active)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.destroyed || !mb.awoken) return;
			if (active && mb.enabled) Call(mb, "OnDisable", null);
			Call(mb, "OnDestroy", null);
			mb.StopAllCoroutines();
		}

		static void markDestroyed(GameObject go)
		{
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) markDestroyed(child.gameObject);
			go.destroyed = true;
			Objects.Remove(go);
		}

		// ---- coroutines ----
		internal static void Step(Coroutine co)
		{
			co.lastFrame = Time.frameCount;
			if (co.done || co.routine == null) { co.done = true; return; }
			if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; return; }
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { report(e); more = false; }
			if (!more) { co.done = true; return; }
			// Any yielded value other than WaitForSeconds, null or a nested coroutine alike,
			// resumes on the next frame, whereas Unity waits for a yielded coroutine to end first.
			WaitForSeconds w = co.routine.Current as WaitForSeconds;
			co.resumeAt = w == null ? -1f : Time.time + w.seconds;
		}

		// ---- mouse messages ----
		static void mouseMessages()
		{
			// Only the left button and the Enter, Exit, Down and Up messages are handled, while
			// Unity also sends OnMouseOver, OnMouseDrag and OnMouseUpAsButton.
			GameObject under = Physics.PickUnderMouse();
			if (under != hovered)
			{
				if (hovered != null) send(hovered, "OnMouseExit");
				if (under != null) send(under, "OnMouseEnter");
				hovered = under;
			}
			if (Input.GetMouseButtonDown(0) && under != null)
			{
				pressed = under;
				send(under, "OnMouseDown");
			}
			if (Input.GetMouseButtonUp(0) && pressed != null)
			{
				send(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void send(GameObject go, string message)
		{
			if (go == null) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).isActiveAndEnabled) Call(c, message, null);
		}

		// ---- calling script methods by name ----
		/// <summary>Calls a script's method by name (private ones too, and those of its base classes); a
		/// method taking one argument gets <paramref name="arg"/>. Exceptions are logged, not thrown.</summary>
		internal static object Call(Component c, string name, object arg)
		{
			MethodInfo m = find(c.GetType(), name, arg != null);
			if (m == null) return null;
			try { return m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { report(e.InnerException ?? e); }
			catch (ArgumentException e) { report(e); }
			return null;
		}

		static MethodInfo find(Type type, string name, bool withArg)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] ms;
			if (!methods.TryGetValue(key, out ms))
			{
				MethodInfo none = null, one = null;
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.IsGenericMethod) continue;
						int n = m.GetParameters().Length;
						if (n == 0 && none == null) none = m;
						if (n == 1 && one == null) one = m;
					}
				ms = new MethodInfo[] { none, one };
				methods[key] = ms;
			}
			return withArg ? (ms[1] ?? ms[0]) : ms[0];
		}

		static void report(Exception e)
		{
			string msg = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			Errors.Add(msg);
			Debug.LogError(msg);
		}
	}
}
