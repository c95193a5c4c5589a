using UnityEngine;

/// <summary>
/// The player's sound settings, kept in PlayerPrefs (1 on, 0 off); both are on until turned off.
/// </summary>
public static class Voice
{
    public static bool GetMusic()
    {
        return PlayerPrefs.GetInt("Music", 1) == 1;
    }

    public static bool GetVoice()
    {
        return PlayerPrefs.GetInt("Voice", 1) == 1;
    }
}
