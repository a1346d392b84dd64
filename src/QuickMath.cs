using UnityEngine;

public static class QuickMath
{
    /// <summary>
    /// Slope k and offset m of the line y = k * x + m through a and b.
    /// </summary>
    public static void Line(Vector3 a, Vector3 b, out float k, out float m)
    {
        k = Mathf.Abs(b.x - a.x) < 0.0001f ? 0f : (b.y - a.y) / (b.x - a.x);
        m = a.y - k * a.x;
    }

    /// <summary>
    /// x part of the unit direction from a to b, and the distance between them.
    /// </summary>
    public static void Direction(Vector3 a, Vector3 b, out float dx, out float length)
    {
        dx = (b - a).normalized.x;
        length = Vector3.Distance(a, b);
    }

    public static Vector3 ToVector3(this Quaternion q)
    {
        return q * Vector3.right;
    }
}
