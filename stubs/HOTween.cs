// Stand-in for HOTween (the tween plug-in), written from the game's calls: To moves the named properties
// after the delay, eased, on unscaled time, the only update type the game asks for.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Plugins;

namespace Holoville.HOTween
{
	public enum EaseType { EaseOutQuart, EaseInQuad }

	public enum UpdateType { TimeScaleIndependentUpdate }

	public class TweenParms
	{
		internal List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
		internal float delay, timeScale = 1;
		internal EaseType ease;

		public TweenParms Prop(string propName, object endValue) { props.Add(new KeyValuePair<string, object>(propName, endValue)); return this; }
		public TweenParms Delay(float delay) { this.delay = delay; return this; }
		public TweenParms Ease(EaseType easeType) { ease = easeType; return this; }
		/// <summary>
		/// Ignored in this stub, which always uses unscaled time; HOTween steps the tween by the
		/// update type set here.
		/// </summary>
		public TweenParms UpdateType(UpdateType updateType) { return this; }
		public TweenParms TimeScale(float timeScale) { this.timeScale = timeScale; return this; }
	}

	public static class HOTween
	{
		/// <summary>The tween runs on the target's GameObject.</summary>
		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener tween = ((Component)target).gameObject.AddComponent<Tweener>();
			tween.target = target;
			tween.duration = duration;
			tween.parms = parms;
			return tween;
		}
	}

	public class Tweener : MonoBehaviour
	{
		internal object target;
		internal float duration;
		internal TweenParms parms;
		float elapsed;
		object[] start;

		void Update()
		{
			elapsed += Time.unscaledDeltaTime * parms.timeScale;
			if (elapsed < parms.delay) return;
			if (start == null)
			{
				start = new object[parms.props.Count];
				for (int i = 0; i < start.Length; i++) start[i] = Property(i).GetValue(target);
			}
			float p = duration > 0 ? Mathf.Clamp((elapsed - parms.delay) / duration, 0f, 1f) : 1;
			float e = parms.ease == EaseType.EaseInQuad ? p * p : 1 - (1 - p) * (1 - p) * (1 - p) * (1 - p);
			// Every property is treated as a Vector3 here, unlike HOTween, which picks a plugin by
			// the property's type.
			for (int i = 0; i < start.Length; i++)
				Property(i).SetValue(target, PlugVector3.Evaluate((Vector3)start[i], (Vector3)parms.props[i].Value, e));
			if (p >= 1) Destroy(this);
		}

		PropertyInfo Property(int i) { return target.GetType().GetProperty(parms.props[i].Key); }
	}
}

namespace Holoville.HOTween.Plugins
{
	/// <summary>Interpolates Vector3 properties.</summary>
	public static class PlugVector3
	{
		public static Vector3 Evaluate(Vector3 from, Vector3 to, float eased) { return from + (to - from) * eased; }
	}
}
