// Stand-in for UnityEngine's built-in components and physics queries (Unity itself cannot be had
// here). Nothing is simulated: Rigidbody only keeps its velocity, Animation the clip last asked
// for, and Physics.Raycast tests the ray against each active collider as a box centred on its
// transform and as large as its lossyScale.
namespace UnityEngine {

	public class Collider : Component {
		public bool isTrigger { get; set; }
	}

	public class WheelCollider : Collider {
		public float radius { get; set; } = 0.5f;
		public float suspensionDistance { get; set; } = 0.3f;
	}

	/// <summary>What OnCollisionStay is given; the host makes one for the object touching.</summary>
	public class Collision {
		public Collision (GameObject gameObject) {
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
	}

	public class SkinnedMeshRenderer : Renderer {
	}

	public class Animation : Component {
		string clip;

		public void Play (string animation) {
			clip = animation;
		}

		public void CrossFade (string animation, float fadeLength) {
			clip = animation;
		}

		public bool IsPlaying (string name) {
			return clip == name;
		}
	}

	public struct RaycastHit {
		public Vector3 point { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics {
		/// <summary>The nearest active collider along the ray within maxDistance; a ray that starts inside a box misses it.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			Vector3 ray = direction.normalized;
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject gameObject in EngineHost.scene) {
				if (!gameObject.activeInHierarchy) {
					continue;
				}
				foreach (Component component in gameObject.components) {
					Collider collider = component as Collider;
					float distance;
					if (collider != null && Enter(origin, ray, collider.transform, out distance) && distance <= maxDistance && distance < nearest) {
						nearest = distance;
						hitInfo.point = origin + ray * distance;
						hitInfo.collider = collider;
					}
				}
			}
			return hitInfo.collider != null;
		}

		static bool Enter (Vector3 origin, Vector3 ray, Transform box, out float distance) {
			Vector3 centre = box.position, size = box.lossyScale;
			float enter = float.MinValue, exit = float.MaxValue;
			for (int axis = 0; axis < 3; axis++) {
				float half = System.Math.Abs(size[axis]) / 2f;
				float low = centre[axis] - half, high = centre[axis] + half;
				if (System.Math.Abs(ray[axis]) < 1e-6f) {
					if (origin[axis] < low || origin[axis] > high) {
						distance = 0f;
						return false;
					}
					continue;
				}
				float a = (low - origin[axis]) / ray[axis], b = (high - origin[axis]) / ray[axis];
				enter = System.Math.Max(enter, System.Math.Min(a, b));
				exit = System.Math.Min(exit, System.Math.Max(a, b));
			}
			distance = enter;
			return enter > 0f && enter <= exit;
		}
	}
}
