// Plain stand-in for the Unity engine, written for this project: vectors, rotations, colours, rays.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
    }

    /// <summary>A plain Euler rotation, in degrees from 0 to 360.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Stores Euler angles, unlike Unity's Quaternion, which holds x, y, z and w components.
        /// </summary>
        readonly Vector3 euler;
        Quaternion(Vector3 euler) { this.euler = euler; }
        public static Quaternion identity { get { return new Quaternion(); } }
        public Vector3 eulerAngles { get { return euler; } }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(new Vector3(Wrap(x), Wrap(y), Wrap(z)));
        }

        static float Wrap(float angle) { angle %= 360f; return angle < 0 ? angle + 360f : angle; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        /// <summary>
        /// Keeps the direction as given, unlike Unity, which normalizes it, so GetPoint here steps
        /// by the direction's length.
        /// </summary>
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) { generator = new System.Random(seed); }
        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        /// <summary>max is included.</summary>
        public static float Range(float min, float max)
        {
            const int steps = 1 << 23;
            return min + (max - min) * generator.Next(0, steps + 1) / steps;
        }
    }
}
