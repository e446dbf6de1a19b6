using UnityEngine;

public static class CUtils
{
    /// <summary>
    /// The middle of a and b, moved k across the line a-b in the screen's (x, y) plane.
    /// </summary>
    public static Vector3 GetMiddlePoint(Vector3 a, Vector3 b, float k)
    {
        return (a + b) * 0.5f + Vector3.Normalize(new Vector3(a.y - b.y, b.x - a.x, 0)) * k;
    }
}
