// Stand-in for DOTween (DG.Tweening): tweens that move or scale a Transform over their duration as
// Host frames advance, with linear easing, and sequences that run their steps in order. Tweens and
// sequences start by themselves.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal object target;
        internal float duration;
        internal Func<Action<float>> begin;
        float elapsed;
        Action<float> set;

        /// <summary>
        /// Advances by dt; returns the time left over once finished, or -1 while still running.
        /// The start value is read on the first step.
        /// </summary>
        internal virtual float Advance(float dt)
        {
            set ??= begin();
            elapsed += dt;
            set(Math.Min(elapsed / duration, 1f));
            // Progress is applied linearly here; DOTween eases tweens with OutQuad by default
            // unless another ease is set.
            return elapsed >= duration ? elapsed - duration : -1;
        }

        internal virtual bool Targets(object t) => target == t;
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> steps = new List<Tween>();
        int current;

        public Sequence Append(Tween tween)
        {
            DOTween.running.Remove(tween);
            steps.Add(tween);
            return this;
        }

        public Sequence Play() => this;

        internal override float Advance(float dt)
        {
            for (; current < steps.Count; current++)
            {
                dt = steps[current].Advance(dt);
                if (dt < 0) return -1;
            }
            return dt;
        }

        internal override bool Targets(object t) => steps.Skip(current).Any(s => s.Targets(t));
    }

    public static class DOTween
    {
        internal static readonly List<Tween> running = new List<Tween>();

        public static Sequence Sequence() => Add(new Sequence());

        /// <summary>
        /// The second argument is ignored here, so every running or sequenced tween counts; in
        /// DOTween, passing true counts only tweens that are playing.
        /// </summary>
        public static bool IsTweening(object target, bool alsoCheckIfIsPlaying = false) => running.Any(t => t.Targets(target));

        internal static T Add<T>(T tween) where T : Tween
        {
            running.Add(tween);
            return tween;
        }

        internal static void Update(float dt) => running.RemoveAll(t => t.Advance(dt) >= 0);

        internal static void Clear() => running.Clear();
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMoveX(this Transform transform, float endValue, float duration) =>
            DOTween.Add(new Tween
            {
                target = transform,
                duration = duration,
                begin = () =>
                {
                    float from = transform.position.x;
                    return p =>
                    {
                        Vector3 position = transform.position;
                        position.x = from + (endValue - from) * p;
                        transform.position = position;
                    };
                }
            });

        public static Tween DOScale(this Transform transform, Vector3 endValue, float duration) =>
            DOTween.Add(new Tween
            {
                target = transform,
                duration = duration,
                begin = () =>
                {
                    Vector3 from = transform.localScale;
                    return p => transform.localScale = from + (endValue - from) * p;
                }
            });
    }
}
