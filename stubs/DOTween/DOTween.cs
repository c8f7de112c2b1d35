// Stand-in for DOTween (DG.Tweening): plain own code, not the library's. Tweens run in the
// engine stand-in's simulated time, a step each frame, and end exactly on their end values.
// Only what src/ calls: DOLocalMove, DOLocalRotate, DOPunchScale, DOTween.To for float and Color,
// Sequence with Append and Join, SetDelay, OnComplete and Kill.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public enum RotateMode
	{
		Fast
	}

	public abstract class Tween
	{
		internal float m_Delay;
		internal float m_Duration;
		internal TweenCallback m_OnComplete;
		internal Sequence m_Sequence;
		internal UnityEngine.Object m_Target;
		internal bool m_Started;
		internal bool m_Done;
		internal double m_Elapsed;

		internal Tween()
		{
			DOTween.s_Running.Add(this);
		}

		internal double fullDuration { get { return m_Delay + m_Duration; } }

		// Moves the tween to the given time since it was started; runs OnComplete at its end.
		internal virtual void Goto(double position)
		{
			if (m_Done || position < m_Delay - 1e-6) { return; }
			if (!ReferenceEquals(m_Target, null) && m_Target == null)
			{
				// Like DOTween's safe mode: a tween whose target is destroyed is killed.
				m_Done = true;
				return;
			}
			if (!m_Started)
			{
				m_Started = true;
				Startup();
			}
			double t = m_Duration <= 0 ? 1.0 : (position - m_Delay) / m_Duration;
			if (t >= 1.0 - 1e-6)
			{
				Apply(1f);
				m_Done = true;
				if (m_OnComplete != null) { m_OnComplete(); }
			}
			else
			{
				Apply((float)Math.Max(0.0, t));
			}
		}

		internal virtual void Startup()
		{
		}

		internal virtual void Apply(float t)
		{
		}
	}

	public class Tweener : Tween
	{
	}

	// A tween of one value from where it is when the tween starts to its end value.
	internal sealed class TweenerCore<T> : Tweener
	{
		readonly DOGetter<T> m_Getter;
		readonly DOSetter<T> m_Setter;
		readonly Func<T, T, float, T> m_Lerp;
		readonly T m_End;
		T m_Start;

		internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			m_Getter = getter;
			m_Setter = setter;
			m_End = endValue;
			m_Duration = duration;
			m_Lerp = lerp;
		}

		internal override void Startup()
		{
			m_Start = m_Getter();
		}

		internal override void Apply(float t)
		{
			m_Setter(t >= 1f ? m_Lerp(m_Start, m_End, 1f) : m_Lerp(m_Start, m_End, t));
		}
	}

	public sealed class Sequence : Tween
	{
		readonly List<KeyValuePair<double, Tween>> m_Items = new List<KeyValuePair<double, Tween>>();
		double m_LastStart;

		internal Sequence()
		{
		}

		internal void Add(Tween tween, double start)
		{
			tween.m_Sequence = this;
			DOTween.s_Running.Remove(tween);
			m_Items.Add(new KeyValuePair<double, Tween>(start, tween));
			m_LastStart = start;
			m_Duration = (float)Math.Max(m_Duration, start + tween.fullDuration);
		}

		internal double lastStart { get { return m_LastStart; } }

		internal override void Goto(double position)
		{
			if (m_Done || position < m_Delay - 1e-6) { return; }
			double local = position - m_Delay;
			foreach (KeyValuePair<double, Tween> item in m_Items.ToArray())
			{
				if (m_Done) { return; }
				if (local >= item.Key - 1e-6) { item.Value.Goto(local - item.Key); }
			}
			if (!m_Done && local >= m_Duration - 1e-6)
			{
				m_Done = true;
				if (m_OnComplete != null) { m_OnComplete(); }
			}
		}

		internal void KillAll()
		{
			m_Done = true;
			foreach (KeyValuePair<double, Tween> item in m_Items) { item.Value.m_Done = true; }
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tween> s_Running = new List<Tween>();

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return new TweenerCore<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
		}

		public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			return new TweenerCore<Color>(getter, setter, endValue, duration, Color.Lerp);
		}

		// Advances every running tween by one frame; called by the engine stand-in.
		internal static void Step(float deltaTime)
		{
			foreach (Tween tween in s_Running.ToArray())
			{
				if (tween.m_Done || tween.m_Sequence != null) { continue; }
				tween.m_Elapsed += deltaTime;
				tween.Goto(tween.m_Elapsed);
			}
			s_Running.RemoveAll(t => t.m_Done || t.m_Sequence != null);
		}
	}

	public static class TweenExtensions
	{
		// Stops the tween where it is; no callback runs.
		public static void Kill(this Tween t, bool complete = false)
		{
			Sequence sequence = t as Sequence;
			if (sequence != null) { sequence.KillAll(); }
			t.m_Done = true;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static Sequence Append(this Sequence s, Tween t)
		{
			s.Add(t, s.fullDuration - s.m_Delay);
			return s;
		}

		public static Sequence Join(this Sequence s, Tween t)
		{
			s.Add(t, s.lastStart);
			return s;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.m_OnComplete = action;
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.m_Delay = delay;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Tweener t = new TweenerCore<Vector3>(() => target.localPosition, v => target.localPosition = v, endValue, duration, Vector3.Lerp);
			t.m_Target = target;
			return t;
		}

		// RotateMode.Fast: the shortest way to the end rotation.
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Quaternion end = Quaternion.Euler(endValue);
			Tweener t = new TweenerCore<Quaternion>(() => target.localRotation, q => target.localRotation = q, end, duration, (a, b, k) => k >= 1f ? b : Quaternion.Slerp(a, b, k));
			t.m_Target = target;
			return t;
		}

		// Swells by the punch and comes back to the scale it started from.
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			Vector3 start = target.localScale;
			Tweener t = new TweenerCore<float>(() => 0f, k => target.localScale = Vector3.Add(start, Vector3.Scale(punch, new Vector3(k, k, k))), 0f, duration,
				(a, b, k) => k >= 1f ? 0f : (float)Math.Sin(Math.PI * k));
			t.m_Target = target;
			return t;
		}
	}
}
