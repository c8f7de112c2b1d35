// Stand-in for UnityEngine's engine components and assets (Camera, Renderer, MeshRenderer,
// Material, Texture, Sprite, AudioClip, AudioSource, Animation, ParticleSystem): plain own code,
// not Unity's. Nothing is drawn or heard: sounds print what plays, an animation plays each named
// clip for a second, and a particle system is alive for a second after it starts.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		// The active camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null) { return camera; }
				}
				return null;
			}
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			fieldOfView = ((Camera)source).fieldOfView;
		}
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		internal readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

		public Texture mainTexture { get; set; }

		public void SetColor(string propertyName, Color color)
		{
			m_Colors[propertyName] = color;
		}
	}

	public class Renderer : Component
	{
		internal Material m_Material;

		// Like the engine's, the first read gives this renderer a material of its own.
		public Material material
		{
			get
			{
				if (m_Material == null)
				{
					m_Material = new Material();
					m_Material.name = gameObject.name + " (Instance)";
				}
				return m_Material;
			}
			set { m_Material = value; }
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			m_Material = ((Renderer)source).m_Material;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class AudioSource : Behaviour
	{
		internal AudioClip m_Clip;
		bool m_Playing;

		internal string clipName { get { return m_Clip == null ? name : m_Clip.name; } }

		public bool isPlaying { get { return m_Playing; } }

		public void Play()
		{
			m_Playing = true;
			Debug.Log("Sound: play " + clipName);
		}

		public void Stop()
		{
			m_Playing = false;
			Debug.Log("Sound: stop " + clipName);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("Sound: play " + (clip == null ? "(none)" : clip.name));
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			m_Clip = ((AudioSource)source).m_Clip;
		}
	}

	public class Animation : Behaviour
	{
		internal string m_Clip;
		double m_StartTime;

		public bool Play(string animation)
		{
			m_Clip = animation;
			m_StartTime = Engine.s_Time;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public bool IsPlaying(string name)
		{
			return m_Clip == name && Engine.s_Time - m_StartTime < 1.0 - 1e-6;
		}
	}

	public class ParticleSystem : Component
	{
		double m_StartTime;

		internal override void OnActivated()
		{
			m_StartTime = Engine.s_Time;
		}

		public bool IsAlive(bool withChildren)
		{
			return Engine.s_Time - m_StartTime < 1.0 - 1e-6;
		}
	}
}
