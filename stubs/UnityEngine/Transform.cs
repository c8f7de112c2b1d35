// Stand-in for UnityEngine.Transform and RectTransform: plain own code, not Unity's. Local and
// world position, rotation and scale over a parent hierarchy. Find of a child that nobody made
// makes it, blank, where the scene would hold it.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_LocalPosition = Vector3.zeroVector;
		internal Quaternion m_LocalRotation = Quaternion.identity;
		internal Vector3 m_LocalScale = Vector3.oneVector;
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { m_LocalRotation = Quaternion.Euler(value); }
		}

		public Transform parent { get { return m_Parent; } }

		internal Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null) { t = t.m_Parent; }
				return t;
			}
		}

		internal Vector3 lossyScale
		{
			get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		internal Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : Quaternion.Mul(m_Parent.rotation, m_LocalRotation); }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Mul(Quaternion.Inverse(m_Parent.rotation), value); }
		}

		public Vector3 up { get { return Quaternion.Rotate(rotation, new Vector3(0f, 1f, 0f)); } }
		public Vector3 right { get { return Quaternion.Rotate(rotation, new Vector3(1f, 0f, 0f)); } }
		public Vector3 forward { get { return Quaternion.Rotate(rotation, new Vector3(0f, 0f, 1f)); } }

		internal Vector3 TransformPoint(Vector3 local)
		{
			return Vector3.Add(position, Quaternion.Rotate(rotation, Vector3.Scale(lossyScale, local)));
		}

		internal Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 v = Quaternion.Rotate(Quaternion.Inverse(rotation), Vector3.Sub(world, position));
			Vector3 s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		// Turns about the axis through the world point by angle degrees.
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = Vector3.Add(point, Quaternion.Rotate(q, Vector3.Sub(position, point)));
			rotation = Quaternion.Mul(q, rotation);
		}

		// A slash path of direct children; a missing child is made, blank.
		public Transform Find(string path)
		{
			// Unity's Find returns null where a child is missing, so a null check in calling code
			// never fires here.
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.m_Children)
				{
					if (child.m_GameObject.name == part && !child.m_GameObject.m_Destroyed) { next = child; break; }
				}
				if (next == null)
				{
					next = new GameObject(part).transform;
					next.SetParent(current, false);
				}
				current = next;
			}
			return current;
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			GameObject go = m_GameObject;
			bool before = go.activeInHierarchy;
			bool wasAsset = go.isAsset;
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			if (m_Parent != null) { m_Parent.m_Children.Remove(this); }
			m_Parent = parent;
			if (parent != null) { parent.m_Children.Add(this); }
			// Only position and rotation are restored. Unity also adjusts the local scale so that
			// the world scale stays the same.
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
			}
			if (wasAsset == go.isAsset) { Engine.ActiveChanged(go, before); }
		}

		internal int childCount { get { return m_Children.Count; } }

		internal Transform GetChild(int index)
		{
			return m_Children[index];
		}

		// A copy of the children, so the loop stays safe while they are destroyed or deactivated.
		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(m_Children).GetEnumerator();
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Transform t = (Transform)source;
			m_LocalPosition = t.m_LocalPosition;
			m_LocalRotation = t.m_LocalRotation;
			m_LocalScale = t.m_LocalScale;
		}
	}

	public class RectTransform : Transform
	{
	}
}
