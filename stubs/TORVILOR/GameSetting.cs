// Stand-in for the TORVILOR utility framework (GameSetting): named settings kept in PlayerPrefs.
using UnityEngine;

// Global namespace: its caller (RealNameAuthentication) imports only TORVILOR.MODULE.FiveStarsRate.
public static class GameSetting
{
    private const string Prefix = "GameSetting.";

    /// <summary>The saved text, "" when never set.</summary>
    public static string GetConfig(string key)
    {
        return PlayerPrefs.GetString(Prefix + key, "");
    }

    /// <summary>The saved number, 0 when never set or not a number.</summary>
    public static int GetConfig_Int(string key)
    {
        int value;
        return int.TryParse(GetConfig(key), out value) ? value : 0;
    }

    public static void SetConfig(string key, string value)
    {
        PlayerPrefs.SetString(Prefix + key, value);
    }

    public static void SetConfig(string key, int value)
    {
        SetConfig(key, value.ToString());
    }
}
