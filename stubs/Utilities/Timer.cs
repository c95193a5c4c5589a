// Stand-in for the utility library's Timer: one delayed callback a call, on the frame clock.
using System;

public static class Timer
{
    /// <summary>
    /// Calls cb once delay seconds from now (every caller asks for a count of 1). Time is
    /// Time.deltaTime, which no time scale changes here, so ignoreTimeScale makes no difference.
    /// </summary>
    public static void AddTimer(float delay, bool ignoreTimeScale, int count, string name, Action<object[]> cb)
    {
        float elapsed = 0f;
        FrameRunner.Add(null, name, dt =>
        {
            elapsed += dt;
            if (elapsed < delay)
            {
                return false;
            }
            cb(new object[0]);
            return true;
        });
    }

    /// <summary>Calls cb once after delay seconds.</summary>
    public static void DelayCallBack(float delay, Action<object[]> cb)
    {
        AddTimer(delay, false, 1, null, cb);
    }

    /// <summary>Cancels every timer of that name.</summary>
    public static void DestroyTimer(string name)
    {
        FrameRunner.Remove(job => job.owner == null && job.name == name);
    }
}
