// Stand-in for the Unity engine's camera, physics and audio components (UnityEngine is not rebuilt
// here): perspective camera rays and raycasts against box colliders by layer; nothing simulates
// bodies and nothing sounds.
using static System.MathF;

namespace UnityEngine {

	public class Collider : Component {
		public bool isTrigger;
	}

	// An axis-aligned box of its size around its object's position.
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class ConstantForce : Component {
		public Vector3 force;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Camera : Component {
		public float fieldOfView = 60;

		// The camera whose object is tagged "MainCamera".
		public static Camera main {
			get {
				GameObject found = Engine.objects.Find(o => o.activeSelf && o.tag == "MainCamera");
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		// Pixels from the bottom left of the screen to a ray from the camera along its view.
		public Ray ScreenPointToRay(Vector3 position) {
			float h = Tan(fieldOfView * PI / 360);
			Vector3 view = new Vector3((2 * position.x / Screen.width - 1) * h * Screen.width / Screen.height, (2 * position.y / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * view);
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The nearest box on a layer of the mask within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (GameObject o in Engine.objects) {
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (!o.activeSelf || box == null || (layerMask & 1 << o.layer) == 0) continue;
				float near = 0, far = hitInfo.distance;
				for (int i = 0; i < 3; i++) {
					float t1 = (o.transform.position[i] - box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					float t2 = (o.transform.position[i] + box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					near = Max(near, Min(t1, t2));
					far = Min(far, Max(t1, t2));
				}
				if (near <= far) hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, transform = o.transform };
			}
			return hitInfo.transform != null;
		}
	}
}
