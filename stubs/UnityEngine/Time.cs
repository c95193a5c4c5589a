// Stand-in for the Unity engine (UnityEngine): the frame clock.
namespace UnityEngine
{
    /// <summary>
    /// Time moves only when Advance is called, adding dt.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            deltaTime = time = 0f;
            frameCount = 0;
        }
    }
}
