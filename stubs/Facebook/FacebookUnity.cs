// Stand-in for the Facebook SDK (Facebook.Unity): imported by the game, nothing of it is used.
namespace Facebook.Unity
{
    internal static class Unused
    {
    }
}
