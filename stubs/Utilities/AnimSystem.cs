// Stand-in for the utility library's AnimSystem: simple move/scale/colour tweens on the frame clock.
using System;
using UnityEngine;
using UnityEngine.UI;

public delegate void AnimCallBack(params object[] parameter);

/// <summary>Easing; Default is linear.</summary>
public enum InterpType
{
    Default,
}

public enum RepeatType
{
    Once,
}

/// <summary>
/// Each animation waits its delay, then goes linearly from its start value (`from`, or the current
/// value when null) to its end value over its time (Time.deltaTime; no time scale here, so ignoring
/// it changes nothing), sets the end value and calls its callback with its parameters. An
/// animation whose object was destroyed is dropped. Only RepeatType.Once exists, so the repeat
/// count is not used; the callers move in world space only (isLocal false, no toTransform).
/// </summary>
public static class AnimSystem
{
    public static void Move(GameObject animObject, Vector3? from, Vector3 to, float delayTime, float time, bool isLocal,
        InterpType interp, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter, Transform toTransform)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter, () => from ?? trs.position,
            start => t => trs.position = Vector3.Lerp(start, to, t));
    }

    /// <summary>Moves a UI object's local position.</summary>
    public static void UguiMove(GameObject animObject, Vector3? from, Vector3 to, float time, float delayTime,
        InterpType interp, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter = null)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter, () => from ?? trs.localPosition,
            start => t => trs.localPosition = Vector3.Lerp(start, to, t));
    }

    public static void Scale(GameObject animObject, Vector3? from, Vector3 to, float time, InterpType interp,
        bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount, float delayTime,
        AnimCallBack callBack, object[] parameter)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter, () => from ?? trs.localScale,
            start => t => trs.localScale = Vector3.Lerp(start, to, t));
    }

    /// <summary>Fades the colour of the object's Graphics and its children's (its caller passes isChild).</summary>
    public static void UguiColor(GameObject animObject, Color? from, Color to, float time, float delayTime,
        InterpType interp, bool isChild, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter)
    {
        Graphic[] graphics = animObject.GetComponentsInChildren<Graphic>(true);
        Start(animObject, delayTime, time, callBack, parameter, () => from.Value, start => t =>
        {
            foreach (Graphic graphic in graphics)
            {
                graphic.color = Color.Lerp(start, to, t);
            }
        });
    }

    /// <summary>Stops every animation of the object; no caller asks for their callbacks.</summary>
    public static void StopAnim(GameObject animObject, bool isCallBack = false)
    {
        FrameRunner.Remove(job => ReferenceEquals(job.owner, animObject));
    }

    /// <summary>
    /// Queues one animation: after the delay, begin() reads the start value once and apply(start)
    /// gives the step that sets the value for t in 0..1.
    /// </summary>
    private static void Start<T>(GameObject animObject, float delayTime, float time, AnimCallBack callBack,
        object[] parameter, Func<T> begin, Func<T, Action<float>> apply)
    {
        float elapsed = -delayTime;
        Action<float> step = null;
        FrameRunner.Add(animObject, null, dt =>
        {
            if (animObject == null)
            {
                return true;
            }
            elapsed += dt;
            if (elapsed < 0f)
            {
                return false;
            }
            if (step == null)
            {
                step = apply(begin());
            }
            bool done = elapsed >= time;
            step(done ? 1f : elapsed / time);
            if (done && callBack != null)
            {
                callBack(parameter ?? new object[0]);
            }
            return done;
        });
    }
}
