// Stand-in for DOTween (DG.Tweening; not served by any registry here): tweens that advance with the
// frames that UnityEngine.Host runs, with only the members that the project calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        InCirc
    }

    public class Tween
    {
        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Action begin;
        readonly Action<float> apply;
        float delay;
        float elapsed;
        bool begun;
        Ease? ease;
        TweenCallback onComplete;

        internal Tween(UnityEngine.Object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
        }

        /// <summary>
        /// Completed, or dropped because its target was destroyed.
        /// </summary>
        internal bool done { get; private set; }

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        public Tween SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tween SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        /// <summary>
        /// Moves the tween on by the given time and gives back the time left over once it is done.
        /// </summary>
        internal virtual float Advance(float deltaTime)
        {
            if (!ReferenceEquals(target, null) && target == null)
            {
                done = true;
                return deltaTime;
            }
            elapsed += deltaTime;
            if (elapsed < delay) return 0;
            if (!begun)
            {
                begun = true;
                begin();
            }
            float t = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
            apply(ease == Ease.InCirc ? 1 - (float)Math.Sqrt(1 - t * t) : t);
            if (t < 1) return 0;
            Complete();
            return elapsed - delay - duration;
        }

        protected void Complete()
        {
            done = true;
            if (onComplete != null) onComplete();
        }
    }

    /// <summary>
    /// Plays its tweens one after another, each after its own delay.
    /// </summary>
    public sealed class Sequence : Tween
    {
        readonly List<Tween> tweens = new List<Tween>();
        int current;

        internal Sequence() : base(null, 0, null, null)
        {
        }

        public Sequence Append(Tween t)
        {
            DOTween.playing.Remove(t);
            tweens.Add(t);
            return this;
        }

        internal override float Advance(float deltaTime)
        {
            while (current < tweens.Count)
            {
                deltaTime = tweens[current].Advance(deltaTime);
                if (!tweens[current].done) return 0;
                current++;
            }
            Complete();
            return deltaTime;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> playing = new List<Tween>();

        public static Sequence Sequence()
        {
            return Play(new Sequence());
        }

        internal static T Play<T>(T tween) where T : Tween
        {
            playing.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (var tween in playing.ToArray())
            {
                tween.Advance(deltaTime);
                if (tween.done) playing.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Fades the image's alpha from where it stands when the tween begins to endValue.
        /// </summary>
        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            float start = 0;
            return DOTween.Play(new Tween(target, duration, () => start = target.color.a, t =>
            {
                var color = target.color;
                color.a = start + (endValue - start) * t;
                target.color = color;
            }));
        }

        /// <summary>
        /// Shakes the scale by punch, vibrato times, fading out, and leaves it where it began.
        /// </summary>
        public static Tween DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            var start = Vector3.zero;
            return DOTween.Play(new Tween(target, duration, () => start = target.localScale, t =>
            {
                float wave = (float)Math.Sin(t * vibrato * Math.PI) * (1 - t);
                target.localScale = start + punch * (wave < 0 ? wave * elasticity : wave);
            }));
        }
    }
}
