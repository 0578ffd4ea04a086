// Stand-in for the Unity engine's scene and script lifecycle (UnityEngine is not rebuilt here):
// every GameObject made is in the scene, messages are found by name, coroutines wait with
// WaitForSeconds, and the host drives the frames with Engine.Step.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// Takes the object out of the scene, with OnDisable (when it was active) and OnDestroy.
		public static void Destroy(Object obj) {
			GameObject gameObject = (GameObject)obj;
			gameObject.SetActive(false);
			gameObject.Send("OnDestroy");
			Engine.objects.Remove(gameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeSelf) Engine.Call(component, "OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) if (component is T found) return found;
			return null;
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			if (!value) Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
			Send(value ? "OnEnable" : "OnDisable");
		}

		// Messages are not sent to inactive objects.
		public void SendMessage(string methodName, params object[] args) {
			if (activeSelf) Send(methodName, args);
		}

		internal void Send(string methodName, params object[] args) {
			foreach (Component component in components.ToArray()) Engine.Call(component, methodName, args);
		}

		internal void Step() {
			foreach (Component component in components.ToArray()) {
				MonoBehaviour script = component as MonoBehaviour;
				if (script == null || !activeSelf) continue;
				if (!script.started) {
					script.started = true;
					Engine.Call(script, "Start");
				}
				Engine.Call(script, "Update");
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 InverseTransformPoint(Vector3 position) { return Quaternion.Inverse(rotation) * (position - this.position); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(new Engine.Coroutine { owner = this, routine = routine }); }

		public void StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null);
			Engine.Run(new Engine.Coroutine { owner = this, name = methodName, routine = routine });
		}

		public void StopCoroutine(string methodName) { Engine.coroutines.RemoveAll(c => c.owner == this && c.name == methodName); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time, deltaTime;
	}

	// Set by the host.
	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	// The engine's own part: the scene, the running coroutines and the frame step.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static double now;

		internal class Coroutine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator routine;
			public float due;
		}

		internal static void Call(Component component, string methodName, params object[] args) {
			MethodInfo method = component.GetType().GetMethod(methodName, Any);
			if (method != null) method.Invoke(component, args);
		}

		// Runs the coroutine to its next yield; a WaitForSeconds makes it due that much later.
		internal static void Run(Coroutine coroutine) {
			if (!coroutines.Contains(coroutine)) coroutines.Add(coroutine);
			if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
			else coroutine.due = Time.time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		// One frame: Time advances by dt, every script of every active object gets Start (the first
		// time) and Update, then the coroutines that are due go on.
		public static void Step(float dt) {
			Time.deltaTime = dt;
			Time.time = (float)(now += dt);
			foreach (GameObject gameObject in objects.ToArray()) gameObject.Step();
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (coroutine.due <= Time.time && coroutines.Contains(coroutine)) Run(coroutine);
		}
	}
}
