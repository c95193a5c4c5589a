using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// UI helpers: loose sprites and whether the pointer is over the UI.
/// </summary>
public static class UGUITool
{
    public static Sprite LoadSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>True when the pointer is over a UI element, so world taps and drags are ignored.</summary>
    public static bool IsHitUI()
    {
        return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
    }
}
