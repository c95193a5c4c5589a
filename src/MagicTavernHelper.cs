using UnityEngine;

/// <summary>
/// The game's analytics calls. Nothing is sent: each event is written to the log as one line.
/// </summary>
public static class MagicTavernHelper
{
    /// <summary>Why an ad did not play; None when it did.</summary>
    public enum ADS_FAILED
    {
        None,
        NetworkNotReachable,
        NotReady,
        Cooldown,
        UserCancel,
    }

    public static void Track(string eventName, params object[] args)
    {
        Debug.Log(string.Format("[Track] {0} {1}", eventName, string.Join("|", args)));
    }

    public static void TrackADS(string adsType, int action, int placement, ADS_FAILED failed)
    {
        Debug.Log(string.Format("[TrackADS] {0} {1} {2} {3}", adsType, action, placement, failed));
    }
}
