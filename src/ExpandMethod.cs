using UnityEngine;

/// <summary>
/// Extension helpers for engine objects.
/// </summary>
public static class ExpandMethod
{
    /// <summary>Calls SetActive only when the state actually changes.</summary>
    public static void SetActiveOptimize(this GameObject go, bool active)
    {
        if (go.activeSelf != active)
            go.SetActive(active);
    }
}
