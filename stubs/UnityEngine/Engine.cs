// Stand-in for Unity's player loop: the frame (Start, FixedUpdate and physics, Update, coroutines, Invoke,
// LateUpdate, end of frame), component creation with the prefab contents, cloning, destroying, and the
// scene registry that the host fills and Application.LoadLevel builds from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string sceneToLoad;
		static AsyncOperation loadingOperation;
		public static string LoadedScene { get; private set; }
		public static bool QuitRequested { get; set; }
		public static long FrameCount { get; private set; }
		/// <summary>Writes what Debug.Log and the like print; the host sets it.</summary>
		public static Action<string> Log = s => { };

		internal class InvokeEntry
		{
			public MonoBehaviour owner; public string method; public Action action; public float time; public float repeat;
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static bool HasScene(string name) { return scenes.ContainsKey(name); }
		public static IEnumerable<string> SceneNames { get { return scenes.Keys; } }

		/// <summary>Clears every object, the time and the input, as a new start of the player does.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) DestroyNow(g);
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear();
			sceneToLoad = null; loadingOperation = null; LoadedScene = null; QuitRequested = false; FrameCount = 0;
			Time.Reset(); Input.Reset(); PlayerPrefs.Reload(); Random.Reset();
		}

		/// <summary>Loads a registered scene at once (the host's start).</summary>
		public static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
			foreach (GameObject g in objects.Where(o => !o.dontDestroy && o.transform.parent == null).ToList()) DestroyNow(g);
			LoadedScene = name;
			scenes[name]();
		}

		internal static void RequestLoad(string name, AsyncOperation op)
		{
			if (!scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' is not registered"); return; }
			if (op == null) sceneToLoad = name;
			else loadingOperation = op;
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }
		/// <summary>Every live object, in the order it was made.</summary>
		public static IEnumerable<GameObject> AllObjects { get { return Live(); } }

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) return t;
			}
			return null;
		}

		/// <summary>What a prefab instance adds when asked for it: a script, or one of the engine's components
		/// (a collider, an audio source, an animation...) that the prefab would have held.</summary>
		internal static bool CanAdd(GameObject go, Type type)
		{
			return typeof(Component).IsAssignableFrom(type) && type != typeof(Transform) && !type.IsAbstract && !type.ContainsGenericParameters
				&& (typeof(MonoBehaviour).IsAssignableFrom(type) || type.Assembly == typeof(Engine).Assembly)
				&& (PrefabCanHold == null || PrefabCanHold(go, type));
		}

		/// <summary>Whether a prefab instance could have held a script of that type (the host knows the prefabs):
		/// false, and GetComponent answers null, as Unity does for a script the prefab lacks.</summary>
		public static Func<GameObject, Type, bool> PrefabCanHold;

		/// <summary>What the prefabs hold beyond their fields' children (the items of their lists and arrays),
		/// by component type (a subclass's prefab holds what its base's does): the host lays it out; it runs when such
		/// a component is added to a prefab instance.</summary>
		public static readonly Dictionary<Type, Action<Component>> PrefabContents = new Dictionary<Type, Action<Component>>();

		// ---- components ----

		/// <summary>Adds a component; filling (a prefab's contents) fills its fields as the prefab held them, where a
		/// script's own AddComponent leaves them null, as in Unity.</summary>
		internal static Component AddComponent(GameObject go, Type type, Stack<Type> filling)
		{
			if (type == null || type.IsAbstract) return null;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = go;
			go.components.Add(c);
			if (go.isPrefab && filling != null) FillPrefab(c, filling);
			if (c is MonoBehaviour m && go.activeInHierarchy) Wake(m);
			return c;
		}

		/// <summary>A component as a prefab holds it: its fields filled, then what the host lays out for its type, or
		/// for the nearest of its base types that the host lays out.</summary>
		static void FillPrefab(Component c, Stack<Type> filling)
		{
			FillPrefabFields(c, filling);
			for (Type t = c.GetType(); t != null; t = t.BaseType)
				if (PrefabContents.TryGetValue(t, out Action<Component> contents)) { contents(c); return; }
		}

		static readonly Dictionary<Type, FieldInfo[]> prefabFields = new Dictionary<Type, FieldInfo[]>();

		/// <summary>The fields a prefab would hold: public (or [SerializeField]) GameObject, Transform and component
		/// fields, arrays, lists, texts and sound clips.</summary>
		static FieldInfo[] PrefabFields(Type type)
		{
			if (prefabFields.TryGetValue(type, out FieldInfo[] fields)) return fields;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsNotSerialized || f.GetCustomAttribute<HideInInspector>() != null || f.IsInitOnly) continue;
					if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Transform) || f.FieldType.IsArray || f.FieldType == typeof(string) || f.FieldType == typeof(AudioClip)
						|| (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
						|| (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract))
						list.Add(f);
				}
			list.Reverse();
			return prefabFields[type] = list.ToArray();
		}

		static void FillPrefabFields(Component c, Stack<Type> filling)
		{
			Type type = c.GetType();
			if (filling.Contains(type) || filling.Count > 8) return;
			filling.Push(type);
			foreach (FieldInfo f in PrefabFields(type))
			{
				object value = f.GetValue(c);
				if (value is Object o && o) continue;
				if (f.FieldType == typeof(AudioClip))
				{
					f.SetValue(c, new AudioClip { name = f.Name });	// the sound is not here: a blank clip
					continue;
				}
				if (f.FieldType == typeof(string))
				{
					if (value == null) f.SetValue(c, "");	// a saved text is never null
					continue;
				}
				if (f.FieldType.IsArray || f.FieldType.IsGenericType)
				{
					// A saved array or list is never null: empty, unless the host lays out its items.
					if (value == null) f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
					continue;
				}
				if (filling.Contains(f.FieldType)) continue;
				GameObject child = new GameObject(f.Name);
				child.isPrefab = true;
				child.layer = c.gameObject.layer;
				child.transform.SetParent(c.transform, false);
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, child);
				else if (f.FieldType == typeof(Transform)) f.SetValue(c, child.transform);
				else f.SetValue(c, AddComponent(child, f.FieldType, filling));
			}
			filling.Pop();
		}

		static void Wake(MonoBehaviour m)
		{
			if (m.awoken) return;
			m.awoken = true;
			SafeCall(m, "Awake");
			if (m.enabled && m.gameObject.activeInHierarchy && !m.destroyed) SafeCall(m, "OnEnable");
		}

		internal static void Enable(Behaviour b)
		{
			if (b is MonoBehaviour m && !m.awoken) Wake(m);
			else SafeCall(b, "OnEnable");
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Transform t in go.transform.GetComponentsInChildren<Transform>(false))
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is MonoBehaviour m && !m.destroyed)
					{
						if (!m.awoken) Wake(m);
						else if (m.enabled) SafeCall(m, "OnEnable");
					}
		}

		internal static List<Behaviour> ActiveBehaviours(GameObject go)
		{
			if (!go.activeInHierarchy) return new List<Behaviour>();
			return go.transform.GetComponentsInChildren<MonoBehaviour>(false).Where(m => m.enabled && m.awoken).Cast<Behaviour>().ToList();
		}

		// ---- messages ----

		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Methods(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition));
			return methods[(type, name)] = list.ToArray();
		}

		public static bool Has(object target, string name) { return Methods(target.GetType(), name).Length > 0; }

		/// <summary>Calls a method by name, private ones included, as Unity sends its messages.</summary>
		public static object Call(object target, string name, object arg = null)
		{
			MethodInfo[] found = Methods(target.GetType(), name);
			MethodInfo mi = found.FirstOrDefault(x => x.GetParameters().Length == 1 && (arg == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
				?? found.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (mi == null) return null;
			object result;
			try
			{
				result = mi.Invoke(target, mi.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine && target is MonoBehaviour mb && (name == "Start" || name.StartsWith("On")))
				StartCoroutine(mb, routine, name);
			return result;
		}

		// ---- cloning ----

		internal static Object Clone(Object original)
		{
			if (original is GameObject go) return CloneObject(go);
			if (original is Component c)
			{
				GameObject copy = CloneObject(c.gameObject);
				int index = c.gameObject.components.IndexOf(c);
				return copy.components[index];
			}
			if (original is Material) return original.ShallowCopy();
			// Any other object is returned as it is, without a copy, while Unity's Instantiate
			// also copies a ScriptableObject.
			return original;
		}

		static GameObject CloneObject(GameObject source)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) Remap((Component)pair.Value, map);
			// Only prefab and asset copies get "(Clone)" added to their names here, while Unity's
			// Instantiate adds it to every copy.
			if (source.isAsset || source.isPrefab) copy.name = source.name + "(Clone)";
			foreach (var pair in map) if (pair.Value is MonoBehaviour m && m.gameObject.activeInHierarchy) Wake(m);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag; copy.layer = source.layer; copy.isPrefab = source.isPrefab || source.isAsset;
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.CopyFrom(source.transform);
			if (parent != null) copy.transform.SetParent(parent, false);
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)c.ShallowCopy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour m) { m.awoken = false; m.started = false; }
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.Children()) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(c);
					if (v != null && map.TryGetValue(v, out object nv)) f.SetValue(c, nv);
					else if (v is IList list && !(v is Array) && f.FieldType.IsGenericType)
					{
						IList fresh = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in list) fresh.Add(item != null && map.TryGetValue(item, out object ni) ? ni : item);
						f.SetValue(c, fresh);
					}
					else if (v is Array arr && !f.FieldType.GetElementType().IsValueType)
					{
						Array fresh = (Array)arr.Clone();
						for (int i = 0; i < fresh.Length; i++) { object item = fresh.GetValue(i); if (item != null && map.TryGetValue(item, out object ni)) fresh.SetValue(ni, i); }
						f.SetValue(c, fresh);
					}
				}
		}

		/// <summary>A blank prefab, as Resources.Load gives it for a path whose art is not here.</summary>
		public static GameObject BlankPrefab(string name)
		{
			GameObject go = new GameObject(name, true);
			go.isPrefab = true;
			if (PrefabTags.TryGetValue(name, out string tag)) go.tag = tag;
			return go;
		}

		/// <summary>The tags that the prefabs carry, by prefab name: the host lays them out, as it lays out scenes.</summary>
		public static readonly Dictionary<string, string> PrefabTags = new Dictionary<string, string>();

		/// <summary>Adds a script whose fields the host lays out (setup) before it wakes, as a scene's saved
		/// fields are; the fields left null are filled as a prefab's are.</summary>
		public static T Place<T>(GameObject go, Action<T> setup) where T : Component
		{
			bool active = go.activeSelfValue, prefab = go.isPrefab;
			go.activeSelfValue = false;
			go.isPrefab = false;
			T c = go.AddComponent<T>();
			if (setup != null) setup(c);
			go.isPrefab = prefab;
			if (prefab) FillPrefab(c, new Stack<Type>());
			go.activeSelfValue = active;
			if (active) Activate(go);
			return c;
		}

		/// <summary>Marks a scene object the host builds: it holds the components its scripts ask it for.</summary>
		public static GameObject SceneRoot(string name, string tag = null)
		{
			GameObject go = new GameObject(name) { isPrefab = true };
			if (tag != null) go.tag = tag;
			return go;
		}

		// ---- destroying ----

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.Children().ToList()) DestroyNow(child.gameObject);
				bool wasActive = go.activeInHierarchy;
				foreach (Component c in go.components.ToList())
				{
					if (c is MonoBehaviour m && m.awoken)
					{
						if (wasActive && m.enabled) SafeCall(m, "OnDisable");
						SafeCall(m, "OnDestroy");
					}
					c.destroyed = true;
				}
				go.transform.SetParent(null, false);
				go.destroyed = true;
				objects.Remove(go);
				coroutines.RemoveAll(r => r.owner != null && r.owner.gameObject == go);
				invokes.RemoveAll(i => i.owner != null && i.owner.gameObject == go);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c is MonoBehaviour m && m.awoken)
				{
					if (m.enabled && m.gameObject.activeInHierarchy) SafeCall(m, "OnDisable");
					SafeCall(m, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				coroutines.RemoveAll(r => r.owner == c);
				invokes.RemoveAll(i => i.owner == c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Calls a message as Unity does: an exception is logged and the frame goes on.</summary>
		public static void SafeCall(object target, string name, object arg = null)
		{
			try { Call(target, name, arg); } catch (Exception e) { Debug.LogException(e); }
		}

		// ---- coroutines and invokes ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, methodName = name };
			if (routine == null) { co.done = true; return co; }
			co.stack.Push(routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		/// <summary>Runs a coroutine until it waits, or marks it done.</summary>
		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				if (!top.MoveNext()) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.waitingOn = y is WaitForSeconds w ? new WaitForSeconds.Until(Time.time + w.seconds) : y;
				return;
			}
			co.done = true;
		}

		static bool Ready(object wait, bool endOfFrame)
		{
			switch (wait)
			{
				case null: return !endOfFrame;
				case WaitForEndOfFrame _: return endOfFrame;
				case WaitForSeconds.Until u: return !endOfFrame && Time.time >= u.time;
				case Coroutine c: return c.done;
				case AsyncOperation op: return op.isDone;
				case WWW www: www.Wait(); return true;
				default: return !endOfFrame;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || !coroutines.Contains(co)) continue;
				if (co.owner != null && (!co.owner || !co.owner.gameObject.activeInHierarchy)) { coroutines.Remove(co); continue; }
				if (!Ready(co.waitingOn, endOfFrame)) continue;
				try { Step(co); }
				catch (Exception e) { Debug.LogException(e); co.done = true; }
				if (co.done) coroutines.Remove(co);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + Math.Max(0f, delay), repeat = repeat });
		}

		internal static void AddTimer(float delay, Action action)
		{
			invokes.Add(new InvokeEntry { action = action, time = Time.time + delay, repeat = -1f });
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
			{
				if (!invokes.Contains(e)) continue;
				if (e.repeat > 0f) e.time += e.repeat; else invokes.Remove(e);
				try
				{
					if (e.action != null) e.action();
					else if (e.owner) Call(e.owner, e.method);
				}
				catch (Exception ex) { Debug.LogException(ex); }
			}
		}

		// ---- the frame ----

		static IEnumerable<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToList())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components.ToList())
						if (c is MonoBehaviour m && m.enabled && !m.destroyed) list.Add(m);
			return list;
		}

		static void Send(IEnumerable<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour m in behaviours)
				if (m && m.enabled && m.gameObject.activeInHierarchy) SafeCall(m, message);
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			FrameCount++;
			Time.Advance();
			foreach (MonoBehaviour m in Running())
				if (!m.started && m && m.enabled && m.gameObject.activeInHierarchy)
				{
					if (!m.awoken) Wake(m);
					m.started = true;
					SafeCall(m, "Start");
				}
			List<MonoBehaviour> running = Running().Where(m => m.started).ToList();
			// FixedUpdate and the physics step run exactly once per frame here. Unity runs them
			// once for every fixed timestep that has passed, which can be zero or several times in
			// a frame.
			Send(running, "FixedUpdate");
			Physics.Step();
			Send(running, "Update");
			RunCoroutines(false);
			RunInvokes();
			Send(running, "LateUpdate");
			RunCoroutines(true);
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			if (loadingOperation != null && !loadingOperation.isDone)
			{
				// Progress climbs by 0.3 each frame, up to 0.9, with nothing actually loading.
				// Unity reports the real loading progress and also holds at 0.9 until activation
				// is allowed.
				if (loadingOperation.progressValue < 0.9f) loadingOperation.progressValue = Math.Min(0.9f, loadingOperation.progressValue + 0.3f);
				else if (loadingOperation.allowSceneActivation) sceneToLoad = loadingOperation.sceneName;
			}
			if (sceneToLoad != null)
			{
				string name = sceneToLoad;
				sceneToLoad = null;
				LoadScene(name);
				if (loadingOperation != null && loadingOperation.sceneName == name) { loadingOperation.progressValue = 1f; loadingOperation.done = true; loadingOperation = null; }
			}
			Input.EndFrame();
			PlayerPrefs.Flush();
		}
	}
}
