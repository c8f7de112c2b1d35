// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour and MonoBehaviour: plain
// own code, not Unity's. Objects live in one scene run by Engine (Engine.cs); prefabs are assets
// that get no calls and that no Find finds.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string m_Name;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		internal bool m_Destroyed;

		internal static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		// A destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a);
			bool bNull = IsNull(b);
			if (aNull || bNull) { return aNull && bNull; }
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			// An argument that is not an Object turns into null here, so a destroyed object equals
			// it. Unity returns false for such arguments.
			return this == (other as Object);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			// Gives the bare name. Unity's Object.ToString adds the type in brackets after the
			// name.
			return name;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Instantiate(original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			if (IsNull(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject;
			Component component = original as Component;
			if (component != null) { source = component.gameObject; }
			if (source == null)
			{
				// Unity can also instantiate other Object kinds, such as ScriptableObjects, but
				// here they throw.
				throw new ArgumentException("Only game objects and components can be instantiated here.");
			}
			GameObject copy = Engine.Clone(source, parent);
			if (component != null)
			{
				return copy.m_Components[source.m_Components.IndexOf(component)] as T;
			}
			return copy as T;
		}

		// Takes effect at the end of the frame, with OnDestroy.
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) { continue; }
				foreach (Component c in go.m_Components)
				{
					if (type.IsInstanceOfType(c)) { return c; }
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_IsAssetRoot;
		public string tag { get; set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, typeof(Transform))
		{
		}

		internal GameObject(string name, Type transformType)
		{
			this.name = name;
			tag = "Untagged";
			Transform t = (Transform)Activator.CreateInstance(transformType, true);
			t.m_GameObject = this;
			m_Components.Add(t);
			Engine.Register(this);
		}

		public Transform transform { get { return (Transform)m_Components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.m_Parent)
				{
					if (!t.m_GameObject.m_ActiveSelf) { return false; }
				}
				return true;
			}
		}

		// Prefabs and everything under them are assets.
		internal bool isAsset { get { return transform.root.m_GameObject.m_IsAssetRoot; } }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) { return; }
			bool before = activeInHierarchy;
			m_ActiveSelf = value;
			Engine.ActiveChanged(this, before);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T) { return (T)(object)c; }
			}
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c)) { return c; }
			}
			return null;
		}

		internal T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				// A tag that was never defined simply finds nothing here. Unity throws for a tag
				// missing from its tag list.
				if (go.tag == tag && go.activeInHierarchy) { return go; }
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				// An undefined tag gives an empty array here, where Unity throws.
				if (go.tag == tag && go.activeInHierarchy) { found.Add(go); }
			}
			return found.ToArray();
		}

		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.SendMessage(this, methodName, value, true);
		}
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		// A component is named as its object.
		public override string name
		{
			get { return m_GameObject == null ? base.name : m_GameObject.name; }
			set { if (m_GameObject == null) { base.name = value; } else { m_GameObject.name = value; } }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			m_GameObject.SendMessage(methodName);
		}

		// Engine components copy their own state when their object is instantiated.
		internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
		}

		// Called by the engine when the component's object becomes active in the scene.
		internal virtual void OnActivated()
		{
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			object routine = Engine.Invoke(this, methodName, null, false);
			return routine == null ? null : Engine.StartCoroutine(this, (IEnumerator)routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal double m_ResumeAt;
		internal bool m_Done;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		/// <summary>
		/// The header text is dropped. Unity's attribute keeps it in its header field.
		/// </summary>
		public HeaderAttribute(string header)
		{
		}
	}
}
