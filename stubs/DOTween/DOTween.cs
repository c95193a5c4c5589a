// Stand-in for DOTween (DG.Tweening): tweens move their target to the end value over the frame clock.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        OutQuad,
    }

    /// <summary>A running tween: advanced each frame by Time.deltaTime until its duration has passed.</summary>
    public abstract class Tween
    {
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal TweenCallback onComplete;
        private readonly UnityEngine.Object m_target;
        private readonly float m_duration;
        private float m_elapsed;
        private bool m_started;
        private bool m_active = true;

        protected Tween(UnityEngine.Object target, float duration)
        {
            m_target = target;
            m_duration = duration;
            TweenRunner.Add(this);
        }

        protected abstract void Begin();

        protected abstract void Apply(float eased);

        /// <summary>Advances the tween; false once it is finished (completed, or its target destroyed).</summary>
        internal bool Step(float deltaTime)
        {
            if (m_target == null)
            {
                // As DOTween's safe mode: a tween whose target is destroyed is dropped without OnComplete.
                m_active = false;
                return false;
            }
            if (!m_started)
            {
                m_started = true;
                Begin();
            }
            m_elapsed += deltaTime;
            float t = m_duration > 0f ? Mathf.Clamp01(m_elapsed / m_duration) : 1f;
            Apply(ease == Ease.Linear ? t : 1f - (1f - t) * (1f - t));
            if (t < 1f)
            {
                return true;
            }
            m_active = false;
            if (onComplete != null)
            {
                onComplete();
            }
            return false;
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

    /// <summary>A tween of one Vector3 value through a getter and setter.</summary>
    public sealed class Tweener : Tween
    {
        private readonly Func<Vector3> m_getter;
        private readonly Action<Vector3> m_setter;
        private readonly Vector3 m_end;
        private Vector3 m_start;

        internal Tweener(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration)
            : base(target, duration)
        {
            m_getter = getter;
            m_setter = setter;
            m_end = end;
        }

        protected override void Begin()
        {
            m_start = m_getter();
        }

        protected override void Apply(float eased)
        {
            m_setter(m_start + (m_end - m_start) * eased);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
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

    /// <summary>Hidden behaviour that steps the tweens each frame; made again if it was destroyed.</summary>
    internal sealed class TweenRunner : MonoBehaviour
    {
        private static TweenRunner s_instance;
        private readonly List<Tween> m_tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (s_instance == null)
            {
                s_instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            s_instance.m_tweens.Add(tween);
        }

        private void Update()
        {
            foreach (Tween tween in m_tweens.ToArray())
            {
                if (!tween.Step(Time.deltaTime))
                {
                    m_tweens.Remove(tween);
                }
            }
        }
    }
}
