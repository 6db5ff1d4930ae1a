// Stand-in of the Unity engine: a rigid body moved by its velocity and gravity each fixed step. There is no
// collision detection: the host says when the ball meets something (Engine.Send with a Collision).
namespace UnityEngine {
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		// A force over one fixed step.
		public void AddForce(Vector3 force) {
			velocity = velocity + force * (Engine.FixedStep / mass);
		}

		internal void Step() {
			velocity.y -= 9.81f * Engine.FixedStep;
			transform.position = transform.position + velocity * Engine.FixedStep;
		}
	}

	public class Collider : Component { }

	public class Collision {
		public readonly GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}
}
