using UnityEngine;

/// <summary>
/// A waypoint marker. Only its transform's position counts.
/// </summary>
public class WayPointUnit : MonoBehaviour
{
}
