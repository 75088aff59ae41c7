// A stand-in for Unity's engine: the value types that the scripts use.
namespace UnityEngine {
	/// <summary>
	/// Unity prints Vector3 and Color with a fixed number of decimals; these ToString methods print
	/// each float in full.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public override string ToString() { return $"({x}, {y}, {z})"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public override string ToString() { return $"({x}, {y}, {z}, {w})"; }
	}

	public struct Color {
		public float r, g, b, a;
		public static readonly Color red = new Color(1, 0, 0, 1);
		public static readonly Color magenta = new Color(1, 0, 1, 1);
		public static readonly Color clear = new Color(0, 0, 0, 0);
		public static readonly Color black = new Color(0, 0, 0, 1);

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		/// <summary>Moves from a toward b by the fraction t, held between 0 and 1.</summary>
		public static Color Lerp(Color a, Color b, float t) {
			t = System.Math.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
		public override string ToString() { return $"RGBA({r}, {g}, {b}, {a})"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return $"(x:{x}, y:{y}, width:{width}, height:{height})"; }
	}
}
