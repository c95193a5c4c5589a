// Stand-in for the Spine runtime (Spine, Spine.Unity): skeleton components record the animations set on them.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Animation
    {
        public Animation(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>One animation playing on a track.</summary>
    public class TrackEntry
    {
        internal TrackEntry(Animation animation)
        {
            Animation = animation;
        }

        public Animation Animation { get; }
        public float TimeScale { get; set; } = 1f;
    }

    /// <summary>The current entry of each track; setting an animation replaces the track's entry.</summary>
    public class AnimationState
    {
        private readonly Dictionary<int, TrackEntry> m_tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = new TrackEntry(new Animation(animationName));
            m_tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            TrackEntry entry;
            return m_tracks.TryGetValue(trackIndex, out entry) ? entry : null;
        }
    }
}

namespace Spine.Unity
{
    /// <summary>What both skeleton components hold: their own animation state.</summary>
    public abstract class SkeletonComponent : MonoBehaviour
    {
        // Not serialized: each instance (and each Instantiate clone) gets its own state.
        [System.NonSerialized] private AnimationState m_state;

        public AnimationState AnimationState
        {
            get { return m_state ?? (m_state = new AnimationState()); }
        }
    }

    /// <summary>World-space skeleton.</summary>
    public class SkeletonAnimation : SkeletonComponent
    {
    }

    /// <summary>UI (canvas) skeleton.</summary>
    public class SkeletonGraphic : SkeletonComponent
    {
    }
}
