// Stand-in for the XftWeather effects package: imported by the game, nothing of it is used.
namespace XftWeather
{
    internal static class Unused
    {
    }
}
