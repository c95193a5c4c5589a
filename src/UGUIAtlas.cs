using UnityEngine;

/// <summary>
/// Sprites of the UI atlases, loaded from Resources under "Atlas/{atlas}/{name}".
/// </summary>
public static class UGUIAtlas
{
    public enum AtlasType
    {
        Game,
        Game2,
    }

    public static Sprite GetSprite(AtlasType type, string name)
    {
        return Resources.Load<Sprite>(string.Format("Atlas/{0}/{1}", type, name));
    }
}
