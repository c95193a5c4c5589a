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
/// Each animation waits its delay, then goes linearly from its start value to its end value over
/// its time (Time.deltaTime; no time scale here, so ignoring it changes nothing), sets the end
/// value and calls its callback with its parameters. An animation whose object was destroyed is
/// dropped. Only RepeatType.Once exists, so the repeat count is not used.
/// </summary>
public static class AnimSystem
{
    /// <summary>Moves go to `to` (or to toTransform's position, when given) in world or local space.</summary>
    public static void Move(GameObject animObject, Vector3? from, Vector3 to, float delayTime, float time, bool isLocal,
        InterpType interp, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter, Transform toTransform)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter,
            () => from ?? (isLocal ? trs.localPosition : trs.position),
            start => t =>
            {
                Vector3 end = toTransform != null ? toTransform.position : to;
                Vector3 value = Vector3.Lerp(start, end, t);
                if (isLocal)
                {
                    trs.localPosition = value;
                }
                else
                {
                    trs.position = value;
                }
            });
    }

    /// <summary>Moves a UI object's local position.</summary>
    public static void UguiMove(GameObject animObject, Vector3? from, Vector3 to, float time, float delayTime,
        InterpType interp, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter = null)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter,
            () => from ?? trs.localPosition,
            start => t => trs.localPosition = Vector3.Lerp(start, to, t));
    }

    public static void Scale(GameObject animObject, Vector3? from, Vector3 to, float time, InterpType interp,
        bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount, float delayTime,
        AnimCallBack callBack, object[] parameter)
    {
        Transform trs = animObject.transform;
        Start(animObject, delayTime, time, callBack, parameter,
            () => from ?? trs.localScale,
            start => t => trs.localScale = Vector3.Lerp(start, to, t));
    }

    /// <summary>Fades the colour of the object's Graphic (and its children's, when isChild).</summary>
    public static void UguiColor(GameObject animObject, Color? from, Color to, float time, float delayTime,
        InterpType interp, bool isChild, bool isIgnoreTimeScale, RepeatType repeatType, int repeatCount,
        AnimCallBack callBack, object[] parameter)
    {
        Graphic[] graphics = isChild
            ? animObject.GetComponentsInChildren<Graphic>(true)
            : new[] { animObject.GetComponent<Graphic>() };
        Start(animObject, delayTime, time, callBack, parameter,
            () => Array.ConvertAll(graphics, g => from ?? (g != null ? g.color : to)),
            starts => t =>
            {
                for (int i = 0; i < graphics.Length; i++)
                {
                    if (graphics[i] != null)
                    {
                        graphics[i].color = Color.Lerp(starts[i], to, t);
                    }
                }
            });
    }

    /// <summary>Stops every animation of the object, calling their callbacks when isCallBack.</summary>
    public static void StopAnim(GameObject animObject, bool isCallBack = false)
    {
        foreach (FrameRunner.Job job in FrameRunner.Remove(j => j.owner is GameObject && ReferenceEquals(j.owner, animObject)))
        {
            if (isCallBack)
            {
                job.tick(float.NaN);
            }
        }
    }

    /// <summary>
    /// Queues one animation: after the delay, begin() reads the start value once and apply(start)
    /// gives the step that sets the value for t in 0..1. A NaN tick is a stop: only the callback runs.
    /// </summary>
    private static void Start<T>(GameObject animObject, float delayTime, float time, AnimCallBack callBack,
        object[] parameter, Func<T> begin, Func<T, Action<float>> apply)
    {
        float elapsed = -delayTime;
        Action<float> step = null;
        FrameRunner.Add(animObject, null, dt =>
        {
            if (float.IsNaN(dt))
            {
                Finish(callBack, parameter);
                return true;
            }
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
            if (done)
            {
                Finish(callBack, parameter);
            }
            return done;
        });
    }

    private static void Finish(AnimCallBack callBack, object[] parameter)
    {
        if (callBack != null)
        {
            callBack(parameter ?? new object[0]);
        }
    }
}
