/*
 * Plain stand-in of the Unity 4 engine, which can't run here: the value types and maths that the
 * game's scripts use, with Unity's implicit conversions.
 */
namespace UnityEngine {

	/// <summary>
	/// Vectors, rects, bounds and maths carry only what the scripts use, far fewer members than
	/// Unity's: no magnitude, normalisation or == operator, for instance.
	/// </summary>
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		Vector3 min { get { return new Vector3 (center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2); } }
		Vector3 max { get { return new Vector3 (center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2); } }

		// Touching edges count.
		public bool Intersects (Bounds b) {
			return min.x <= b.max.x && b.min.x <= max.x && min.y <= b.max.y && b.min.y <= max.y && min.z <= b.max.z && b.min.z <= max.z;
		}

		public bool Contains (Vector3 p) {
			return min.x <= p.x && p.x <= max.x && min.y <= p.y && p.y <= max.y && min.z <= p.z && p.z <= max.z;
		}
	}

	/// <summary>
	/// Unlike Unity's LayerMask, there is no value property: the mask is read only through the int
	/// conversion.
	/// </summary>
	public struct LayerMask {
		int mask;

		public static implicit operator int (LayerMask m) { return m.mask; }
		public static implicit operator LayerMask (int mask) { return new LayerMask { mask = mask }; }
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Floor (float f) { return (float) System.Math.Floor (f); }
		public static int FloorToInt (float f) { return (int) System.Math.Floor (f); }
	}
}
