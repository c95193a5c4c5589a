// Stand-in for the publisher's SDK (WJSound2D): background music and sound effects, silent.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes no sound but keeps track of the effects "playing": an effect plays from its start
/// (after its delay) for its clip's length, a looping one until stopped; a paused one does not
/// play and resumes with the time it had left.
/// </summary>
public static class WJSound2D
{
    private class Effect
    {
        public bool loop;
        public float endTime;
        public float pausedLeft = -1f;
    }

    private static readonly Dictionary<int, Effect> s_effects = new Dictionary<int, Effect>();
    private static int s_nextId;

    public static void PlayBackgroundMusic(string name)
    {
    }

    public static void PlayEffectOneShot(AudioClip clip, float volume)
    {
    }

    /// <summary>Starts an effect and returns its id.</summary>
    public static int PlayEffect(AudioClip clip, bool loop, float volume, float delay)
    {
        s_nextId++;
        s_effects[s_nextId] = new Effect { loop = loop, endTime = Time.time + delay + clip.length };
        return s_nextId;
    }

    public static void StopEffect(int id)
    {
        s_effects.Remove(id);
    }

    public static void StopAllEffect()
    {
        s_effects.Clear();
    }

    public static void PauseEffect(int id)
    {
        Effect effect;
        if (s_effects.TryGetValue(id, out effect) && effect.pausedLeft < 0f)
        {
            effect.pausedLeft = Mathf.Max(0f, effect.endTime - Time.time);
        }
    }

    public static void ResumeEffect(int id)
    {
        Effect effect;
        if (s_effects.TryGetValue(id, out effect) && effect.pausedLeft >= 0f)
        {
            effect.endTime = Time.time + effect.pausedLeft;
            effect.pausedLeft = -1f;
        }
    }

    public static bool IsPlaying(int id)
    {
        Effect effect;
        if (!s_effects.TryGetValue(id, out effect) || effect.pausedLeft >= 0f)
        {
            return false;
        }
        return effect.loop || Time.time < effect.endTime;
    }
}
