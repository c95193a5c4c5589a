// Stand-in for DOTween (DG.Tweening): tweens move their target to the end value over the frame clock.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        OutQuad,
    }

    /// <summary>
    /// A tween of one Vector3 value through a getter and setter, advanced each frame by
    /// Time.deltaTime until its duration has passed (ticked by the utilities' FrameRunner).
    /// </summary>
    public sealed class Tweener
    {
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal TweenCallback onComplete;
        private readonly UnityEngine.Object m_target;
        private readonly Func<Vector3> m_getter;
        private readonly Action<Vector3> m_setter;
        private readonly Vector3 m_end;
        private readonly float m_duration;
        private Vector3 m_start;
        private float m_elapsed = -1f;
        private bool m_active = true;

        internal Tweener(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration)
        {
            m_target = target;
            m_getter = getter;
            m_setter = setter;
            m_end = end;
            m_duration = duration;
            FrameRunner.Add(this, null, Step);
        }

        /// <summary>Advances the tween; true once it is finished (completed, or its target destroyed).</summary>
        private bool Step(float deltaTime)
        {
            if (m_target == null)
            {
                // As DOTween's safe mode: a tween whose target is destroyed is dropped without OnComplete.
                m_active = false;
                return true;
            }
            if (m_elapsed < 0f)
            {
                m_elapsed = 0f;
                m_start = m_getter();
            }
            m_elapsed += deltaTime;
            float t = m_duration > 0f ? Mathf.Clamp01(m_elapsed / m_duration) : 1f;
            m_setter(m_start + (m_end - m_start) * (ease == Ease.Linear ? t : 1f - (1f - t) * (1f - t)));
            if (t < 1f)
            {
                return false;
            }
            m_active = false;
            if (onComplete != null)
            {
                onComplete();
            }
            return true;
        }

        /// <summary>Yield it in a coroutine to wait until the tween has finished.</summary>
        public IEnumerator WaitForCompletion()
        {
            while (m_active)
            {
                yield return null;
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Tweener SetEase(this Tweener t, Ease ease)
        {
            t.ease = ease;
            return t;
        }

        public static Tweener OnComplete(this Tweener t, TweenCallback action)
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }
    }
}
