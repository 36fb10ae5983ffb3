// Stand-in for Unity's physics: colliders and bodies keep their values. The cameras show the world as it is
// (Camera: a screen point is the world point), so RaycastAll hits each active box collider that holds the ray's
// origin, there; Raycast hits nothing.
using System.Collections.Generic;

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
		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject go in EngineHost.AllGameObjects())
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					Vector3 half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f, centre = box.transform.position + Vector3.Scale(box.center, box.transform.lossyScale);
					if (go.activeInHierarchy && box.enabled && Mathf.Abs(ray.origin.x - centre.x) <= half.x && Mathf.Abs(ray.origin.y - centre.y) <= half.y && Mathf.Abs(ray.origin.z - centre.z) <= half.z)
						hits.Add(new RaycastHit { collider = box, point = ray.origin });
				}
			return hits.ToArray();
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
	}
}
