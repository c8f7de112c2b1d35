// Stand-in for UnityEngine.UI (Graphic, Image, Text), UnityEngine.EventSystems,
// UnityEngine.SceneManagement and UnityEngine.Events: plain own code, not Unity's. Nothing is
// drawn; the UI keeps its colour, sprite and text.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);

		public Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			m_Color = ((Graphic)source).m_Color;
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			sprite = (Sprite)Engine.CopyValue(((Image)source).sprite, map);
		}
	}

	public class Text : Graphic
	{
		string m_Text = "";

		public string text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			m_Text = ((Text)source).m_Text;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}

// src/ only imports these two; a namespace reaches another assembly only with a type in it.
namespace UnityEngine.SceneManagement
{
	internal static class SceneManager
	{
	}
}

namespace UnityEngine.Events
{
	internal delegate void UnityAction();
}
