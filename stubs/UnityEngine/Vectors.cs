/*
 * Plain stand-in for the Unity engine's vectors, rotations and random numbers. As in the engine,
 * == on vectors is approximate and a rotation converts to and from Euler angles; this stand-in
 * keeps a rotation as its Euler angles.
 */
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
        public static Vector2 down { get { return new Vector2(0f, -1f); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            return Vector3.MoveTowards(current, target, maxDistanceDelta);
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static Vector2 operator *(float d, Vector2 a) { return a * d; }
        public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }

        public override bool Equals(object other) { return other is Vector2 v && x == v.x && y == v.y; }
        public override int GetHashCode() { return HashCode.Combine(x, y); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        // Moves at most maxDistanceDelta toward target and stops exactly on it.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return current + toTarget / distance * maxDistanceDelta;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public override bool Equals(object other) { return other is Vector3 v && x == v.x && y == v.y && z == v.z; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// Here a default Quaternion is the same zero rotation as identity; in the engine a default
        /// one is all zeros and differs from identity.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // The int form leaves out max; the float form may return either end.
        public static int Range(int min, int max)
        {
            return min < max ? generator.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        public static int RandomRange(int min, int max)
        {
            return Range(min, max);
        }

        public static float RandomRange(float min, float max)
        {
            return Range(min, max);
        }
    }
}
