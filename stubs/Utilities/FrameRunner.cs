// Stand-in for the utility library's hidden frame driver (ticks Timer, AnimSystem and the DOTween stand-in).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hidden behaviour on the object "[FrameRunner]", made on first use and made again after it
/// was destroyed (its pending timers and animations go with it). Each frame it runs the jobs that
/// Timer, AnimSystem and DOTween give it; a job returns true when it is done.
/// </summary>
internal sealed class FrameRunner : MonoBehaviour
{
    private static FrameRunner s_instance;

    private readonly List<Job> m_jobs = new List<Job>();

    internal sealed class Job
    {
        public object owner;
        public string name;
        public Func<float, bool> tick;
        public bool removed;
    }

    private static FrameRunner Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameObject("[FrameRunner]").AddComponent<FrameRunner>();
            }
            return s_instance;
        }
    }

    internal static void Add(object owner, string name, Func<float, bool> tick)
    {
        Instance.m_jobs.Add(new Job { owner = owner, name = name, tick = tick });
    }

    /// <summary>Removes the jobs that match (a job running now is not ticked again).</summary>
    internal static void Remove(Predicate<Job> match)
    {
        if (s_instance == null)
        {
            return;
        }
        foreach (Job job in s_instance.m_jobs)
        {
            job.removed |= match(job);
        }
        s_instance.m_jobs.RemoveAll(j => j.removed);
    }

    private void Update()
    {
        // Jobs added by a callback this frame start ticking next frame. A job whose tick throws is
        // logged and counts as done (a fired timer is used up); the jobs after it still run.
        foreach (Job job in m_jobs.ToArray())
        {
            if (job.removed)
            {
                continue;
            }
            try
            {
                job.removed |= job.tick(Time.deltaTime);
            }
            catch (Exception e)
            {
                job.removed = true;
                Debug.LogException(e);
            }
        }
        m_jobs.RemoveAll(j => j.removed);
    }
}
