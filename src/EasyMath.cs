using UnityEngine;

/// <summary>
/// Vector helpers for a game played in the x/y plane.
/// </summary>
public static class EasyMath
{
    /// <summary>The same point with depth dropped (z = 0), so 2D positions compare alike.</summary>
    public static Vector3 TurnVector3For2DGame(this Vector3 v)
    {
        return new Vector3(v.x, v.y, 0f);
    }

    /// <summary>True when the two points lie within 0.01 of each other.</summary>
    public static bool IsApproximateVector3(Vector3 a, Vector3 b)
    {
        return (a - b).sqrMagnitude < 0.0001f;
    }

    public static float GetVectorSqrMagnitude(Vector2 a, Vector2 b)
    {
        return (a - b).sqrMagnitude;
    }
}
