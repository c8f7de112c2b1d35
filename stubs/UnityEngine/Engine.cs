// Stand-in for the Unity player loop and scene: plain own code, not Unity's. It keeps the scene's
// objects, calls the magic methods (Awake, OnEnable, Start, Update, OnDestroy), delivers
// SendMessage, runs coroutines, advances tweens and does deferred destroys, 30 frames a second
// of simulated time. The example program builds the scene and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const float FrameTime = 1f / 30f;
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<Object> s_PendingDestroy = new List<Object>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo[]> s_Methods = new Dictionary<string, MethodInfo[]>();
		static bool s_Loading;
		static bool s_Cloning;
		internal static double s_Time;
		internal static int s_FrameCount;
		// Everything logged as an error, and every exception a script threw.
		internal static readonly List<string> s_Errors = new List<string>();
		// Assemblies searched for a script named by a Resources path.
		internal static readonly List<Assembly> s_ScriptAssemblies = new List<Assembly>();

		// Forgets the whole scene and every stand-in's state, for a fresh start.
		internal static void Reset()
		{
			foreach (GameObject go in s_Objects)
			{
				// Old references, such as a singleton's, now compare equal to null.
				go.m_Destroyed = true;
				foreach (Component c in go.m_Components) { c.m_Destroyed = true; }
			}
			s_Objects.Clear();
			s_PendingDestroy.Clear();
			s_Coroutines.Clear();
			s_Errors.Clear();
			s_Loading = false;
			s_Cloning = false;
			s_Time = 0;
			s_FrameCount = 0;
			Resources.s_Assets.Clear();
			Resources.s_FolderScripts.Clear();
			Resources.s_Prepare = null;
			PlayerPrefs.s_Values.Clear();
			PlayerPrefs.s_Path = null;
			Debug.s_IsDebugBuild = false;
			Random.s_Random = new System.Random(0);
			DG.Tweening.DOTween.s_Running.Clear();
			PathologicalGames.PoolManager.s_Pools.m_Pools.Clear();
			GoogleMobileAds.Api.AdNetwork.s_Pending.Clear();
			GoogleMobileAds.Api.AdNetwork.s_Offline = false;
			GoogleMobileAds.Api.RewardBasedVideoAd.s_Instance = null;
		}

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
		}

		// Objects of the scene, prefabs and destroyed ones left out, in the order they were made.
		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < s_Objects.Count; i++)
			{
				GameObject go = s_Objects[i];
				if (!go.m_Destroyed && !go.isAsset) { yield return go; }
			}
		}

		// While the scene is built nothing is called; EndLoad then wakes every active object.
		internal static void BeginLoad()
		{
			s_Loading = true;
		}

		internal static void EndLoad()
		{
			s_Loading = false;
			foreach (GameObject go in new List<GameObject>(SceneObjects()))
			{
				if (go.transform.m_Parent == null && go.m_ActiveSelf) { ActivateTree(go); }
			}
		}

		// Makes the object a prefab: an asset that gets no calls and that no Find finds.
		internal static GameObject MakeAsset(GameObject go)
		{
			go.transform.SetParent(null, false);
			go.m_IsAssetRoot = true;
			return go;
		}

		//----------------------------------------------------------------------------------------
		// Lifecycle
		//----------------------------------------------------------------------------------------

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) { FillSerializedFields(mb); }
			GameObject go = c.m_GameObject;
			if (!s_Loading && !s_Cloning && !go.isAsset && go.activeInHierarchy) { Awaken(c); }
		}

		static void Awaken(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (!mb.m_Awoken)
				{
					mb.m_Awoken = true;
					Invoke(mb, "Awake", null, false);
				}
				if (mb.m_GameObject.activeInHierarchy) { Invoke(mb, "OnEnable", null, false); }
			}
			else
			{
				c.OnActivated();
			}
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			if (s_Loading || s_Cloning || go.isAsset || go.m_Destroyed) { return; }
			bool now = go.activeInHierarchy;
			if (before == now) { return; }
			if (now) { ActivateTree(go); } else { DeactivateTree(go); }
		}

		static void ActivateTree(GameObject go)
		{
			if (!go.m_ActiveSelf) { return; }
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!go.activeInHierarchy || go.m_Destroyed) { return; }
				Awaken(c);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
			{
				if (!go.activeInHierarchy) { return; }
				ActivateTree(child.m_GameObject);
			}
		}

		static void DeactivateTree(GameObject go)
		{
			// Deactivation only stops the behaviours' coroutines in this stub; Unity also calls
			// OnDisable on each enabled behaviour that goes inactive, and OnDisable is never
			// called here.
			foreach (Component c in go.m_Components)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) { StopCoroutines(mb); }
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
			{
				if (child.m_GameObject.m_ActiveSelf) { DeactivateTree(child.m_GameObject); }
			}
		}

		//----------------------------------------------------------------------------------------
		// Instantiate
		//----------------------------------------------------------------------------------------

		// Copies a hierarchy with its components; references inside the copy point at the copies.
		internal static GameObject Clone(GameObject source, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			s_Cloning = true;
			try
			{
				copy = CloneTree(source, map);
				foreach (KeyValuePair<Object, Object> pair in map)
				{
					Component from = pair.Key as Component;
					if (from == null) { continue; }
					Component to = (Component)pair.Value;
					if (from is MonoBehaviour) { CopySerializedFields(from, to, map); }
					to.CopyFrom(from, map);
				}
				copy.name = source.name + "(Clone)";
				if (parent != null) { copy.transform.SetParent(parent, false); }
			}
			finally
			{
				s_Cloning = false;
			}
			if (!s_Loading && !copy.isAsset && copy.activeInHierarchy) { ActivateTree(copy); }
			return copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, source.transform.GetType());
			go.tag = source.tag;
			go.m_ActiveSelf = source.m_ActiveSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			for (int i = 1; i < source.m_Components.Count; i++)
			{
				Component from = source.m_Components[i];
				Component to = (Component)Activator.CreateInstance(from.GetType(), true);
				to.m_GameObject = go;
				go.m_Components.Add(to);
				map[from] = to;
			}
			foreach (Transform child in source.transform.m_Children)
			{
				if (child.m_GameObject.m_Destroyed) { continue; }
				GameObject childCopy = CloneTree(child.m_GameObject, map);
				childCopy.transform.m_Parent = go.transform;
				go.transform.m_Children.Add(childCopy.transform);
			}
			return go;
		}

		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsInitOnly) { continue; }
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) { continue; }
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) { continue; }
					yield return f;
				}
			}
		}

		static void CopySerializedFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				f.SetValue(to, CopyValue(f.GetValue(from), map));
			}
		}

		internal static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) { copy.SetValue(CopyValue(array.GetValue(i), map), i); }
				return copy;
			}
			// Any other value, a List or an instance of a plain class included, is passed through
			// as it is, so the copy and the source share it, unlike Unity's Instantiate, which
			// serializes lists and serializable classes into new instances.
			return value;
		}

		// Unset serialized references get blank objects of their type, where the scene would hold
		// something; unset arrays and strings are empty, as a deserialized script's would be.
		static void FillSerializedFields(MonoBehaviour mb)
		{
			foreach (FieldInfo f in SerializedFields(mb.GetType()))
			{
				Type type = f.FieldType;
				object value = f.GetValue(mb);
				if (typeof(Object).IsAssignableFrom(type))
				{
					if (Object.IsNull((Object)value)) { f.SetValue(mb, Blank(type, f.Name, mb.m_GameObject)); }
				}
				else if (type.IsArray)
				{
					Type element = type.GetElementType();
					Array array = (Array)value;
					if (array == null)
					{
						f.SetValue(mb, Array.CreateInstance(element, 0));
					}
					else if (typeof(Object).IsAssignableFrom(element))
					{
						for (int i = 0; i < array.Length; i++)
						{
							if (Object.IsNull((Object)array.GetValue(i))) { array.SetValue(Blank(element, f.Name + (i + 1), mb.m_GameObject), i); }
						}
					}
				}
				else if (type == typeof(string) && value == null)
				{
					f.SetValue(mb, "");
				}
			}
		}

		static Object Blank(Type type, string name, GameObject owner)
		{
			if (type.IsAbstract) { return null; }
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = typeof(Transform).IsAssignableFrom(type) ? new GameObject(name, type) : new GameObject(name);
				go.transform.SetParent(owner.transform, false);
				if (type == typeof(GameObject)) { return go; }
				if (typeof(Transform).IsAssignableFrom(type)) { return go.transform; }
				return go.AddComponent(type);
			}
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}

		//----------------------------------------------------------------------------------------
		// Destroy
		//----------------------------------------------------------------------------------------

		internal static void Destroy(Object obj)
		{
			if (!Object.IsNull(obj) && !s_PendingDestroy.Contains(obj)) { s_PendingDestroy.Add(obj); }
		}

		static void FlushDestroys()
		{
			while (s_PendingDestroy.Count > 0)
			{
				Object[] pending = s_PendingDestroy.ToArray();
				s_PendingDestroy.Clear();
				foreach (Object obj in pending)
				{
					if (obj.m_Destroyed) { continue; }
					// Only a GameObject is torn down when the queue is flushed; a lone component
					// queued by Destroy is skipped and keeps running, unlike Unity, where Destroy
					// removes the component from its GameObject and calls its OnDestroy.
					GameObject go = obj as GameObject;
					if (go != null)
					{
						List<GameObject> tree = new List<GameObject>();
						CollectTree(go, tree);
						foreach (GameObject node in tree)
						{
							foreach (Component c in node.m_Components.ToArray()) { DestroyComponent(c); }
							node.m_Destroyed = true;
						}
						if (go.transform.m_Parent != null) { go.transform.m_Parent.m_Children.Remove(go.transform); }
						s_Objects.RemoveAll(o => o.m_Destroyed);
					}
				}
			}
		}

		static void CollectTree(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform child in go.transform.m_Children) { CollectTree(child.m_GameObject, tree); }
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				StopCoroutines(mb);
				// No OnDisable comes before OnDestroy in this stub, unlike Unity, which disables
				// an active, enabled behaviour first.
				if (mb.m_Awoken) { Invoke(mb, "OnDestroy", null, false); }
			}
			c.m_Destroyed = true;
		}

		//----------------------------------------------------------------------------------------
		// Frames
		//----------------------------------------------------------------------------------------

		// One frame: Start where due, Update, coroutines, tweens, ad loads, destroys.
		internal static void Frame()
		{
			// Each frame is exactly a thirtieth of a second of game time, unlike Unity, whose
			// frame time varies from frame to frame.
			s_Time += FrameTime;
			s_FrameCount++;

			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> due = new List<MonoBehaviour>();
				foreach (MonoBehaviour mb in ActiveBehaviours())
				{
					if (mb.m_Awoken && !mb.m_Started) { due.Add(mb); }
				}
				if (due.Count == 0) { break; }
				foreach (MonoBehaviour mb in due)
				{
					if (mb.m_Destroyed || mb.m_Started || !mb.m_GameObject.activeInHierarchy) { continue; }
					mb.m_Started = true;
					Invoke(mb, "Start", null, false);
				}
			}

			// Only Update is called in each frame; LateUpdate and FixedUpdate never run in this
			// stub, unlike Unity's player loop.
			foreach (MonoBehaviour mb in new List<MonoBehaviour>(ActiveBehaviours()))
			{
				if (mb.m_Started && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) { Invoke(mb, "Update", null, false); }
			}

			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (!co.m_Done && s_Time >= co.m_ResumeAt - 1e-6) { Step(co); }
			}
			s_Coroutines.RemoveAll(co => co.m_Done);

			DG.Tweening.DOTween.Step(FrameTime);
			GoogleMobileAds.Api.AdNetwork.Step();

			FlushDestroys();
		}

		internal static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) { Frame(); }
		}

		// Runs that much game time, in whole frames.
		internal static void RunSeconds(double seconds)
		{
			RunFrames((int)Math.Ceiling(seconds / FrameTime - 1e-6));
		}

		static IEnumerable<MonoBehaviour> ActiveBehaviours()
		{
			foreach (GameObject go in new List<GameObject>(SceneObjects()))
			{
				if (!go.activeInHierarchy) { continue; }
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.m_Destroyed) { yield return mb; }
				}
			}
		}

		//----------------------------------------------------------------------------------------
		// Coroutines
		//----------------------------------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.m_GameObject.activeInHierarchy || owner.m_GameObject.isAsset)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.m_GameObject.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_Owner = owner;
			co.m_Routine = routine;
			Step(co);
			if (!co.m_Done) { s_Coroutines.Add(co); }
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.m_Routine.MoveNext())
				{
					co.m_Done = true;
					return;
				}
			}
			catch (Exception e)
			{
				co.m_Done = true;
				LogException(e);
				return;
			}
			WaitForSeconds wait = co.m_Routine.Current as WaitForSeconds;
			co.m_ResumeAt = s_Time + (wait != null ? wait.m_Seconds : FrameTime / 2);
		}

		static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in s_Coroutines)
			{
				if (ReferenceEquals(co.m_Owner, owner)) { co.m_Done = true; }
			}
		}

		//----------------------------------------------------------------------------------------
		// Messages
		//----------------------------------------------------------------------------------------

		internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue)
		{
			bool received = false;
			if (go.activeInHierarchy && !go.isAsset && !go.m_Destroyed)
			{
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_Destroyed) { continue; }
					MethodInfo m = FindMethod(mb.GetType(), methodName, value, hasValue);
					if (m == null) { continue; }
					received = true;
					Call(mb, m, value, hasValue);
				}
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Like SendMessage, but where nothing receives it nothing is logged.
		internal static void SendOptional(GameObject go, string methodName)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_Destroyed) { Invoke(mb, methodName, null, false); }
			}
		}

		// Calls the method by name on the type or its base types, any visibility, the most
		// derived first; returns null where there is none.
		internal static object Invoke(MonoBehaviour target, string methodName, object value, bool hasValue)
		{
			MethodInfo m = FindMethod(target.GetType(), methodName, value, hasValue);
			return m == null ? null : Call(target, m, value, hasValue);
		}

		static object Call(MonoBehaviour target, MethodInfo m, object value, bool hasValue)
		{
			ParameterInfo[] parameters = m.GetParameters();
			object[] args = new object[parameters.Length];
			if (parameters.Length == 1)
			{
				Type p = parameters[0].ParameterType;
				if (!hasValue || value == null) { args[0] = p.IsValueType ? Activator.CreateInstance(p) : null; }
				else if (p.IsInstanceOfType(value)) { args[0] = value; }
				else { args[0] = Convert.ChangeType(value, p, System.Globalization.CultureInfo.InvariantCulture); }
			}
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		static MethodInfo FindMethod(Type type, string name, object value, bool hasValue)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] candidates;
			if (!s_Methods.TryGetValue(key, out candidates))
			{
				candidates = null;
				for (Type t = type; t != null && candidates == null; t = t.BaseType)
				{
					List<MethodInfo> found = new List<MethodInfo>();
					foreach (MethodInfo m in t.GetMethods(Declared))
					{
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found.Add(m); }
					}
					if (found.Count > 0) { candidates = found.ToArray(); }
				}
				s_Methods[key] = candidates;
			}
			if (candidates == null) { return null; }
			MethodInfo best = null;
			foreach (MethodInfo m in candidates)
			{
				int count = m.GetParameters().Length;
				if (hasValue && count == 1 && (value == null || Accepts(m.GetParameters()[0].ParameterType, value))) { return m; }
				if (count == 0) { best = m; }
			}
			if (best == null && !hasValue) { best = candidates[0]; }
			return best;
		}

		static bool Accepts(Type parameter, object value)
		{
			if (parameter.IsInstanceOfType(value)) { return true; }
			return parameter.IsPrimitive && value is IConvertible && !(value is string) && !(value is bool) && parameter != typeof(bool);
		}

		internal static void LogException(Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			s_Errors.Add(text);
			Console.WriteLine(text);
		}
	}
}
