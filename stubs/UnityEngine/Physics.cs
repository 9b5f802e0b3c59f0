// Stand-in for the Unity engine: rays, box colliders, collisions and rigidbodies.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest live collider that the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject obj in Engine.objects)
				foreach (Component component in obj.components)
					if (component is Collider collider && collider.Enter(ray, out float distance) && distance < nearest)
					{
						nearest = distance;
						hitInfo.collider = collider;
						hitInfo.point = ray.origin + ray.direction * distance;
					}
			return hitInfo.collider != null;
		}
	}

	public abstract class Collider : Component
	{
		internal abstract bool Enter(Ray ray, out float distance);
	}

	// An axis-aligned box around the object's position.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override bool Enter(Ray ray, out float distance)
		{
			// The transform's rotation and scale are ignored here, unlike Unity, whose box
			// collider turns and scales with its object.
			Vector3 middle = transform.position + center;
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float offset = ray.origin[axis] - middle[axis], along = ray.direction[axis], half = size[axis] / 2;
				if (along == 0)
				{
					if (Math.Abs(offset) > half)
						exit = float.NegativeInfinity;
					continue;
				}
				float near = (-half - offset) / along, far = (half - offset) / along;
				enter = Math.Max(enter, Math.Min(near, far));
				exit = Math.Min(exit, Math.Max(near, far));
			}
			distance = enter;
			return enter >= 0 && enter <= exit;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Vector3 relativeVelocity { get; }

		public Collision(GameObject gameObject, Vector3 relativeVelocity) // host: a collision to deliver
		{
			this.gameObject = gameObject;
			this.relativeVelocity = relativeVelocity;
		}
	}

	public enum ForceMode
	{
		Acceleration,
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += force * Time.deltaTime;
		}
	}
}
