// Stand-in for the Unity engine's 2D physics (UnityEngine): bodies that move by their velocity each
// frame, and box triggers. Written from what the scripts in src/ call.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	/// <summary>A box trigger: offset and size in the object's own space (the offset follows the sign of its scale).</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 offset;
		public Vector2 size = new Vector2 (1f, 1f);

		internal bool Overlaps (Collider2D other)
		{
			Vector3 a = Center (), b = other.Center ();
			float dx = a.x - b.x, dy = a.y - b.y;
			return (dx < 0 ? -dx : dx) < (size.x + other.size.x) / 2f && (dy < 0 ? -dy : dy) < (size.y + other.size.y) / 2f;
		}

		Vector3 Center ()
		{
			Vector3 sign = transform.World_Sign ();
			Vector3 origin = transform.position;
			return new Vector3 (origin.x + offset.x * sign.x, origin.y + offset.y * sign.y, 0f);
		}
	}
}
