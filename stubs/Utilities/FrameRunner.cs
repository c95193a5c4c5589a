// Stand-in for the utility library's hidden frame driver (ticks Timer and AnimSystem).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hidden behaviour on the object "[FrameRunner]", made on first use and made again after it
/// was destroyed (its pending timers and animations go with it). Each frame it runs the jobs that
/// Timer and AnimSystem give it; a job returns true when it is done.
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

    internal static FrameRunner Instance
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

    internal static Job Add(object owner, string name, Func<float, bool> tick)
    {
        Job job = new Job { owner = owner, name = name, tick = tick };
        Instance.m_jobs.Add(job);
        return job;
    }

    /// <summary>Removes (and returns) the jobs that match; nothing when no runner lives.</summary>
    internal static List<Job> Remove(Predicate<Job> match)
    {
        List<Job> removed = new List<Job>();
        if (s_instance == null)
        {
            return removed;
        }
        foreach (Job job in s_instance.m_jobs)
        {
            if (!job.removed && match(job))
            {
                job.removed = true;
                removed.Add(job);
            }
        }
        s_instance.m_jobs.RemoveAll(j => j.removed);
        return removed;
    }

    private void Update()
    {
        // Jobs added by a callback this frame start ticking next frame.
        foreach (Job job in m_jobs.ToArray())
        {
            if (!job.removed && job.tick(Time.deltaTime))
            {
                job.removed = true;
            }
        }
        m_jobs.RemoveAll(j => j.removed);
    }
}
