// Stand-in for the Unity engine: vectors, rotations and rectangles.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector3, this one has no operators, constants or ==, so equality falls back
    /// to the default field-by-field struct Equals.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>A unit quaternion; euler angles turn about z, then x, then y.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unity's Quaternion has public x, y, z and w fields and a public identity and Euler; here
        /// they are hidden outside the engine assembly.
        /// </summary>
        float x, y, z, w;

        internal static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal static Quaternion Euler(float x, float y, float z) =>
            About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);

        static Quaternion About(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        /// <summary>Degrees in [0, 360), read from the rotation matrix Ry Rx Rz.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                return new Vector3(Degrees(Math.Asin(Math.Clamp(-m12, -1, 1))), Degrees(Math.Atan2(m02, m22)),
                    Degrees(Math.Atan2(m10, m11)));
            }
            set { this = Euler(value.x, value.y, value.z); }
        }

        static float Degrees(double radians)
        {
            float degrees = (float)(radians * 180 / Math.PI + 360) % 360;
            return degrees >= 360 ? 0 : degrees;
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
