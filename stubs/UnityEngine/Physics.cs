// Stand-in for Unity's physics: colliders and bodies keep their values; raycasts hit nothing.
namespace UnityEngine
{
	public class Collider : Component { public bool enabled { get; set; } = true; }
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
	}
	// A base class, as in Unity: GetComponent finds a 2D collider the object has, never adds one.
	public abstract class Collider2D : Behaviour { }

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider?.gameObject; } }
		public Transform transform { get { return collider?.transform; } }
	}

	public sealed class Rigidbody : Component
	{
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }
	}
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
	}

	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return new RaycastHit[0]; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
	}
}
