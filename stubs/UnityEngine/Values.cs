// A stand-in for the Unity engine, not Unity: values, time, input, random numbers and the log.
using System;
using System.Globalization;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 one => new Vector3(1, 1, 1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public float this[int i] => i == 0 ? x : i == 1 ? y : z;
    public Vector3 normalized => this == zero ? zero : this * (1 / MathF.Sqrt(x * x + y * y + z * z));

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    /// <summary>
    /// Exact comparison, unlike Unity, which counts nearly equal vectors as equal.
    /// </summary>
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override bool Equals(object o) => o is Vector3 v && this == v;
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

public struct Quaternion
{
    public static Quaternion identity => new Quaternion();
}

public struct Ray
{
    public Vector3 origin, direction;

    public Ray(Vector3 origin, Vector3 direction) => (this.origin, this.direction) = (origin, direction.normalized);

    public Vector3 GetPoint(float distance) => origin + direction * distance;
}

public struct RaycastHit
{
    public Collider collider;
    public Vector3 point;
}

public class Collision
{
}

public static class Time
{
    public static float deltaTime;
    internal static double time;

    public static float timeSinceLevelLoad => (float)time;
}

public static class Input
{
    // Set by the engine's part before each frame.
    public static Vector3 mousePosition;
    public static bool[] buttons = new bool[3];
    internal static bool[] last = new bool[3];

    public static bool GetMouseButton(int button) => buttons[button];
    public static bool GetMouseButtonDown(int button) => buttons[button] && !last[button];
    public static bool GetMouseButtonUp(int button) => !buttons[button] && last[button];
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    /// <summary>
    /// Never returns max, unlike Unity's float Range, which includes it.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
