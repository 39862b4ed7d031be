// A plain stand-in for Unity's engine: vectors and rotations.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public struct Quaternion
	{
		/// <summary>
		/// An empty struct here with no rotation data, unlike Unity's identity (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}
}
