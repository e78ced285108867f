// Stand-in for Unity's Camera, rays and Physics: screen point (x, y) is world (x, y), a ray goes
// along +z, and a raycast hits the nearest active SphereCollider whose circle holds the point.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c != null && c.on)
						return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray { origin = position };
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			foreach (GameObject o in Engine.objects) {
				SphereCollider c = o.GetComponent<SphereCollider> ();
				Vector3 centre = o.transform.position;
				if (c != null && o.activeInHierarchy && Vector2.Distance (centre, ray.origin) <= c.radius
				    && (hitInfo.transform == null || centre.z < hitInfo.point.z))
					hitInfo = new RaycastHit { transform = o.transform, point = new Vector3 (ray.origin.x, ray.origin.y, centre.z) };
			}
			return hitInfo.transform != null;
		}
	}
}
