// Stand-in for the EasyTouch input library: one finger that the host puts down, holds and lifts,
// turned into On_TouchStart, On_TouchDown (then once a frame while held) and On_TouchUp. The other
// events are declared for their subscribers and never raised.
using UnityEngine;

namespace HedgehogTeam.EasyTouch {

	public class Gesture {
		public Vector2 position;
		public float actionTime;
	}

	public class EasyTouch : MonoBehaviour {
		public delegate void TouchHandler(Gesture gesture);
		public static event TouchHandler On_Cancel, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap,
			On_LongTapStart, On_LongTap, On_LongTapEnd, On_DragStart, On_Drag, On_DragEnd, On_SwipeStart, On_Swipe, On_SwipeEnd,
			On_TouchStart2Fingers, On_TouchDown2Fingers, On_TouchUp2Fingers, On_SimpleTap2Fingers, On_DoubleTap2Fingers,
			On_LongTapStart2Fingers, On_LongTap2Fingers, On_LongTapEnd2Fingers, On_Twist, On_TwistEnd, On_PinchIn, On_PinchOut,
			On_PinchEnd, On_DragStart2Fingers, On_Drag2Fingers, On_DragEnd2Fingers, On_SwipeStart2Fingers, On_Swipe2Fingers,
			On_SwipeEnd2Fingers;

		static bool fingerDown;
		static Vector2 fingerPosition;
		static float downTime;

		static Gesture Current() {
			return new Gesture { position = fingerPosition, actionTime = Time.time - downTime };
		}

		public static void FingerDown(Vector2 position) {
			fingerDown = true;
			fingerPosition = position;
			downTime = Time.time;
			On_TouchStart?.Invoke(Current());
			On_TouchDown?.Invoke(Current());
		}

		public static void FingerUp(Vector2 position) {
			fingerDown = false;
			fingerPosition = position;
			On_TouchUp?.Invoke(Current());
		}

		void Update() {
			if (fingerDown) On_TouchDown?.Invoke(Current());
		}
	}
}
