// Stand-in for the HOTween tweening library, in its plainest form: a Vector3 field of the target
// moves linearly to its end (or by the offset, when relative) over the duration, and back on every
// other loop, driven by the engine's frame step.
using UnityEngine;

namespace Holoville.HOTween {

	public enum EaseType { Linear }

	public enum LoopType { Yoyo }

	public class TweenParms {
		internal string property;
		internal Vector3 end;
		internal bool relative;
		internal int loops = 1;

		public TweenParms Prop(string propertyName, object endVal, bool isRelative) {
			property = propertyName;
			end = (Vector3)endVal;
			relative = isRelative;
			return this;
		}

		public TweenParms Ease(EaseType easeType) { return this; }

		public TweenParms Loops(int loops, LoopType loopType) {
			this.loops = loops;
			return this;
		}
	}

	public static class HOTween {
		public static void To(object target, float duration, TweenParms parms) {
			Tween tween = new GameObject("HOTween").AddComponent<Tween>();
			tween.target = target;
			tween.duration = duration;
			tween.parms = parms;
			tween.from = (Vector3)target.GetType().GetField(parms.property).GetValue(target);
		}
	}

	class Tween : MonoBehaviour {
		internal object target;
		internal float duration, elapsed;
		internal TweenParms parms;
		internal Vector3 from;

		void Update() {
			elapsed = Mathf.Clamp(elapsed + Time.deltaTime, 0, duration * parms.loops);
			int leg = System.Math.Min((int)(elapsed / duration), parms.loops - 1);
			float t = elapsed / duration - leg;
			if (leg % 2 == 1) t = 1 - t;
			Vector3 to = parms.relative ? from + parms.end : parms.end;
			target.GetType().GetField(parms.property).SetValue(target, from + (to - from) * t);
			if (elapsed == duration * parms.loops) Destroy(gameObject);
		}
	}
}
