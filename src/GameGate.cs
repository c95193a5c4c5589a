/// <summary>
/// Build switches. isDebug opens the settings panel's cheat buttons; release builds keep it off.
/// </summary>
public static class GameGate
{
    public static bool isDebug = false;
}
