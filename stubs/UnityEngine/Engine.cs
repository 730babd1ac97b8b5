// Stand-in for the Unity engine: the player loop that Unity runs and a host drives. Settings,
// registered scenes, the message order, coroutines, Invoke, simulated time, triggers and pointer
// input. Not part of Unity's API: the host and the tests use it to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Settings (environment variables give the defaults).
		public static string PersistentDataPath = Env("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-data"));
		public static string PlayerPrefsFile = Env("UNITY_PLAYERPREFS_FILE", null);
		public static string StreamingAssetsPath = Env("UNITY_STREAMING_ASSETS_PATH", Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
		public static RuntimePlatform Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), Env("UNITY_PLATFORM", "Android"));
		/// <summary>Every server host that the game names is sent here instead, path and query kept.</summary>
		public static string ServerUrl = Env("GAME_SERVER_URL", "http://127.0.0.1:5080");
		public static string DeviceId = Env("UNITY_DEVICE_ID", "device-" + Environment.MachineName);
		public static float FrameStep = 1f / 30f;
		public static TextWriter Log = Console.Error;

		/// <summary>Exceptions thrown by the game's messages, coroutines and invokes, and those it logged.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested;

		static string Env(string name, string fallback) { return Environment.GetEnvironmentVariable(name) ?? fallback; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static int suspended, sceneHandle;
		internal static int activeScene = -1;
		internal static SceneManagement.AsyncSceneLoad pendingLoad;

		class InvokeEntry { public MonoBehaviour owner; public string method; public float time, repeat; }

		/// <summary>Forgets every object, scene and setting of the last run (tests start each run afresh).</summary>
		public static void Reset()
		{
			// Objects of the last run count as destroyed, so the game's static singletons read as null.
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear();
			scenes.Clear(); touching.Clear(); Exceptions.Clear(); suspended = 0; activeScene = -1; pendingLoad = null;
			QuitRequested = false; PlayerPrefs.Reload(); Time.Reset(); Input.Reset(); Resources.Clear(); Debug.unityLogger.logEnabled = true;
			SceneManagement.SceneManager.ClearEvents();
		}

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		internal static int SceneCount { get { return scenes.Count; } }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }
		internal static string SceneName(int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : ""; }

		/// <summary>Opens scene 0, as the engine does when the game starts.</summary>
		public static void Start() { LoadSceneNow(0); }

		/// <summary>Runs frames until the simulated time has gone on by the given seconds.</summary>
		public static void Run(float seconds)
		{
			float end = Time.unscaledTime + seconds - FrameStep / 2;
			while (Time.unscaledTime < end && !QuitRequested) Step();
		}

		/// <summary>
		/// One frame, unlike Unity in two ways: time moves on by the fixed FrameStep instead of the
		/// real time elapsed, and trigger messages are sent after LateUpdate instead of from the
		/// physics step that comes before Update.
		/// </summary>
		public static void Step()
		{
			Time.Advance(FrameStep);
			Input.BeginFrame();
			foreach (MonoBehaviour mb in behaviours.ToList())
			{
				if (mb.destroyed || mb.started || !mb.awoken || !mb.isActiveAndEnabled) continue;
				mb.started = true;
				Call(mb, "Start", null);
			}
			Input.SendMouseMessages();
			ForEachActive("Update");
			RunInvokes();
			RunCoroutines(false);
			ForEachActive("LateUpdate");
			RunTriggers();
			RunCoroutines(true);
			foreach (var d in pendingDestroy.ToList())
			{
				if (d.Value > Time.time) continue;
				pendingDestroy.Remove(d);
				DestroyNow(d.Key);
			}
			Input.EndFrame();
			if (pendingLoad != null && pendingLoad.allowSceneActivation)
			{
				var load = pendingLoad;
				pendingLoad = null;
				LoadSceneNow(load.sceneIndex);
				load.Finish();
			}
		}

		static void ForEachActive(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Call(mb, message, null);
		}

		// ---- objects and messages ----

		internal static void Register(GameObject go) { go.sceneHandle = sceneHandle; objects.Add(go); }
		internal static IEnumerable<GameObject> AllObjects() { return objects.Where(o => !o.destroyed).ToList(); }

		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name)
		{
			var key = Tuple.Create(type, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[key] = m;
		}

		/// <summary>Calls a message by name, if the script has it; exceptions are logged and kept.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e && !mb.destroyed) StartCoroutine(mb, e, name);
			}
			catch (TargetInvocationException ex) { LogException(ex.InnerException); }
			catch (ArgumentException ex) { LogException(ex); }
			return true;
		}
		internal static bool Send(MonoBehaviour mb, string name, object arg) { return Call(mb, name, arg); }

		internal static void LogException(Exception ex)
		{
			Exceptions.Add(ex);
			Log?.WriteLine("Exception: " + ex);
		}

		internal static void Activate(GameObject go)
		{
			if (suspended > 0 || go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList()) if (c is Behaviour b) Activate(b);
			foreach (Transform child in go.transform.children.ToList()) Activate(child.gameObject);
		}

		internal static void Activate(Behaviour b)
		{
			var mb = b as MonoBehaviour;
			if (suspended > 0 || mb == null || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!behaviours.Contains(mb)) behaviours.Add(mb);
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			if (mb.enabledField && !mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
			{
				mb.enabledCalled = true;
				Call(mb, "OnEnable", null);
			}
		}

		internal static void Deactivate(GameObject go)
		{
			if (suspended > 0) return;
			foreach (Component c in go.components.ToList()) if (c is Behaviour b) DisableOne(b);
			foreach (Transform child in go.transform.children.ToList()) if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		internal static void DisableOne(Behaviour b)
		{
			var mb = b as MonoBehaviour;
			if (mb == null) return;
			if (!mb.gameObject.activeInHierarchy) StopCoroutines(mb, c => true);
			if (!mb.enabledCalled) return;
			mb.enabledCalled = false;
			Call(mb, "OnDisable", null);
		}

		// ---- coroutines and invokes ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
			if (routine == null) { co.done = true; return co; }
			co.stack.Push(routine);
			if (!owner.gameObject.activeInHierarchy) { co.done = true; Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); return co; }
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList()) { c.done = true; coroutines.Remove(c); }
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved = false;
				try { moved = top.MoveNext(); }
				catch (Exception ex) { LogException(ex); co.done = true; }
				if (co.done) { coroutines.Remove(co); return; }
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.wait = y;
				co.frame = Time.frameCount;
				co.since = Time.time;
				co.sinceReal = Time.realtimeSinceStartup;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			object w = co.wait;
			if (w is WaitForEndOfFrame) return false;
			if (w is WaitForSeconds s) return Time.time - co.since >= s.seconds - 1e-4f;
			if (w is WaitForSecondsRealtime r) return Time.realtimeSinceStartup - co.sinceReal >= r.seconds - 1e-4f;
			if (w is CustomYieldInstruction c) return !c.keepWaiting;
			if (w is Coroutine n) return n.done;
			if (w is AsyncOperation a) return a.isDone;
			return Time.frameCount > co.frame;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed) { co.done = true; coroutines.Remove(co); continue; }
				if (endOfFrame ? co.wait is WaitForEndOfFrame : Ready(co)) Advance(co);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method) { invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method)); }
		internal static bool IsInvoking(MonoBehaviour owner, string method) { return invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method)); }

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToList())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.time > Time.time + 1e-4f || !invokes.Contains(i)) continue;
				if (i.repeat > 0) i.time += i.repeat; else invokes.Remove(i);
				if (!Call(i.owner, i.method, null)) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
			}
		}

		// ---- destroying and cloning ----

		internal static void DestroyLater(Object obj, float t)
		{
			if (!ReferenceEquals(obj, null)) pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject go)
			{
				// As in Unity, the tree is disabled first (OnDisable still finds the other components), then destroyed.
				if (go.activeInHierarchy) Deactivate(go);
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList()) if (!(c is Transform)) DestroyNow(c);
				go.transform.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			if (obj is Transform) return;
			var comp = obj as Component;
			if (comp != null)
			{
				if (comp is MonoBehaviour mb)
				{
					if (mb.enabledCalled) { mb.enabledCalled = false; Call(mb, "OnDisable", null); }
					if (mb.awoken) Call(mb, "OnDestroy", null);
					StopCoroutines(mb, c => true);
					invokes.RemoveAll(i => i.owner == (object)mb);
					behaviours.Remove(mb);
				}
				comp.gameObject.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// An Object that is neither a GameObject nor a component is copied field by field
			// here, so its lists and arrays stay shared with the original. Unity's Instantiate
			// copies such an object through serialisation instead.
			if (source == null) { var copy = (Object)CloneShallow(original); copy.name = original.name + "(Clone)"; return copy; }
			var map = new Dictionary<object, object>();
			suspended++;
			GameObject result;
			try
			{
				result = CloneTree(source, map);
				result.name = source.name + "(Clone)";
				result.keep = false;
				foreach (var pair in map.ToList())
					if (pair.Key is Component c && !(c is Transform)) CopySerialized(c, (Component)pair.Value, map);
				result.transform.SetParent(parent, false);
				if (position.HasValue) { result.transform.position = position.Value; result.transform.rotation = rotation.Value; }
				if (parent == null) SetScene(result, sceneHandle);
			}
			finally { suspended--; }
			Activate(result);
			return original is GameObject ? (Object)result : (Object)map[original];
		}

		static void SetScene(GameObject go, int handle)
		{
			go.sceneHandle = handle;
			foreach (Transform c in go.transform.children) SetScene(c.gameObject, handle);
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			go.activeSelfField = src.activeSelfField;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform st = src.transform, dt = go.transform;
			dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
			CopySerialized(st, dt, map);
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				if (c is Behaviour b) ((Behaviour)copy).enabledField = b.enabledField;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in st.children)
				CloneTree(child.gameObject, map).transform.SetParent(dt, false);
			return go;
		}

		static object CloneShallow(object o) { return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null); }

		// ---- the serialiser ----

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType))
						yield return f;
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && SerializableElement(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableElement(t.GetGenericArguments()[0]);
			return SerializableElement(t);
		}
		static bool SerializableElement(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsArray && !t.IsGenericType;
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) { object m; return map.TryGetValue(o, out m) ? m : o; }
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string) return v;
			if (v is Events.IListenerCopy calls) return calls.CopyFor(map);
			if (v is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return copy;
			}
			if (v is IList list && t.IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object e in list) copy.Add(CopyValue(e, map, depth));
				return copy;
			}
			if (depth > 7) return null;
			object r = t.IsValueType ? v : Activator.CreateInstance(t, true);
			foreach (FieldInfo f in SerializedFields(t)) f.SetValue(r, CopyValue(f.GetValue(v), map, depth + 1));
			return r;
		}

		static void CopySerialized(object src, object dst, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
		}

		/// <summary>Gives null serialised fields what Unity's serialiser would: "", empty collections, new [Serializable] instances.</summary>
		internal static void ApplySerializerDefaults(object target) { ApplySerializerDefaults(target, 0); }
		static void ApplySerializerDefaults(object target, int depth)
		{
			if (depth > 7) return;
			foreach (FieldInfo f in SerializedFields(target.GetType()))
			{
				Type t = f.FieldType;
				if (f.GetValue(target) != null || typeof(Object).IsAssignableFrom(t) || t.IsValueType) continue;
				object v;
				if (t == typeof(string)) v = "";
				else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType) v = Activator.CreateInstance(t);
				else if (!t.IsAbstract && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				{
					v = Activator.CreateInstance(t, true);
					ApplySerializerDefaults(v, depth + 1);
				}
				else continue;
				f.SetValue(target, v);
			}
		}

		// ---- scenes ----

		internal static void LoadSceneNow(int index)
		{
			if (index < 0 || index >= scenes.Count) { Debug.LogError("Scene " + index + " couldn't be loaded: it is not registered."); return; }
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) DestroyNow(go);
			pendingDestroy.RemoveAll(d => d.Key.destroyed);
			activeScene = index;
			sceneHandle++;
			foreach (GameObject go in objects) if (go.keep) SetScene(go, go.sceneHandle);
			suspended++;
			try { scenes[index].Value(); }
			finally { suspended--; }
			foreach (GameObject go in objects.Where(o => o.sceneHandle == sceneHandle && o.transform.parent == null).ToList()) Activate(go);
			Time.LevelLoaded();
			SceneManagement.SceneManager.RaiseLoaded(new SceneManagement.Scene(index));
			foreach (MonoBehaviour mb in behaviours.ToList()) if (!mb.destroyed && mb.isActiveAndEnabled) Call(mb, "OnLevelWasLoaded", index);
		}

		// ---- physics ----

		internal static IEnumerable<Collider> ActiveColliders()
		{
			foreach (GameObject go in objects)
				if (!go.destroyed)
					foreach (Component c in go.components)
						if (c is Collider col && col.enabled && !col.destroyed && go.activeInHierarchy) yield return col;
		}

		/// <summary>
		/// Pairs any two enabled colliders whose bounds overlap, if one of them is a trigger. Unity
		/// also needs a Rigidbody on at least one collider of the pair before it sends trigger
		/// messages, which this stub does not check.
		/// </summary>
		static void RunTriggers()
		{
			var cols = ActiveColliders().ToList();
			var bounds = cols.Select(c => c.bounds).ToList();
			var now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if ((cols[i].isTrigger || cols[j].isTrigger) && bounds[i].Intersects(bounds[j]))
						now.Add(Tuple.Create(cols[i], cols[j]));
			foreach (var p in now) Trigger(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
			// As in Unity, a pair whose collider was disabled, deactivated or destroyed sends no exit.
			foreach (var p in touching.Where(p => !now.Contains(p)).ToList())
				if (cols.Contains(p.Item1) && cols.Contains(p.Item2)) Trigger(p, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Trigger(Tuple<Collider, Collider> p, string message)
		{
			// Only enabled scripts get the message here, while Unity also sends trigger messages
			// to disabled MonoBehaviours.
			foreach (Component c in p.Item1.gameObject.components.ToList()) if (c is MonoBehaviour mb && mb.enabled && !p.Item2.destroyed) Call(mb, message, p.Item2);
			foreach (Component c in p.Item2.gameObject.components.ToList()) if (c is MonoBehaviour mb && mb.enabled && !p.Item1.destroyed) Call(mb, message, p.Item1);
		}
	}
}
