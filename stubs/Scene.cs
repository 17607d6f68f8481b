// Stand-in for Unity's scene parts that the scripts read: Camera, Sprite, SpriteRenderer, the 2D box colliders
// and Physics2D.OverlapPoint. Nothing is drawn: a sprite is a blank named placeholder.
namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5f;
		public float aspect = 1f;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public static class Physics2D
	{
		/// <summary>The first active box, in scene order, whose rectangle (size times scale) holds the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (GameObject go in Engine.Active())
			{
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				if (box == null)
					continue;
				Vector3 centre = go.transform.position;
				Vector3 scale = go.transform.localScale;
				if (System.Math.Abs(point.x - centre.x) < box.size.x * scale.x / 2f && System.Math.Abs(point.y - centre.y) < box.size.y * scale.y / 2f)
					return box;
			}
			return null;
		}
	}
}
