// Stand-in for the DOTween tweening library (DG.Tweening): tweens that the engine stand-in ticks
// each frame in scaled time, with real interpolation, easing, delays, loops and callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);
    public delegate void TweenCallback();

    public enum Ease { Linear, InQuad, OutQuad, OutQuart }
    public enum LoopType { Restart }

    public abstract class Tween
    {
        internal float delay, duration, elapsed;
        internal int loops = 1, loopsDone;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool started, done;
        internal object target;

        internal float Eased(float p)
        {
            switch (ease)
            {
                case Ease.Linear: return p;
                case Ease.InQuad: return p * p;
                case Ease.OutQuart: return 1 - (1 - p) * (1 - p) * (1 - p) * (1 - p);
                default: return 1 - (1 - p) * (1 - p);
            }
        }

        internal virtual void Begin() => started = true;
        internal abstract void Apply(float p);

        internal bool Dead => target is UnityEngine.Object o && o == null;

        /// <summary>Advances by dt; true once the last loop has ended.</summary>
        internal bool Advance(float dt)
        {
            if (done) return true;
            elapsed += dt;
            while (true)
            {
                if (elapsed < delay) return false;
                if (!started) Begin();
                float p = duration <= 0 ? 1f : Math.Min((elapsed - delay) / duration, 1f);
                Apply(p);
                if (p < 1f) return false;
                loopsDone++;
                if (loops >= 0 && loopsDone >= loops)
                {
                    done = true;
                    onComplete?.Invoke();
                    return true;
                }
                elapsed -= delay + duration;
                delay = 0;
                Restart();
                if (duration <= 0) return false;
            }
        }

        internal virtual void Restart() { }
    }

    public class Tweener : Tween
    {
        internal Action begin;
        internal Action<float> apply;
        internal override void Begin() { base.Begin(); begin(); }
        internal override void Apply(float p) => apply(Eased(p));
    }

    public sealed class Sequence : Tween
    {
        internal readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();

        internal override void Apply(float p)
        {
            float t = p * duration;
            foreach (var (at, tw) in items)
            {
                if (t < at + tw.delay) continue;
                if (!tw.started) tw.Begin();
                tw.Apply(tw.duration <= 0 ? 1f : Math.Min((t - at - tw.delay) / tw.duration, 1f));
                if (t >= at + tw.delay + tw.duration && !tw.done) { tw.done = true; tw.onComplete?.Invoke(); }
            }
        }

        internal override void Restart()
        {
            foreach (var (_, tw) in items) tw.started = tw.done = false;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        internal static void Tick(float dt)
        {
            foreach (var t in active.ToList())
                if (t.Dead || t.Advance(dt)) active.Remove(t);
        }

        internal static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp, object target = null)
        {
            T from = default;
            var t = new Tweener { duration = duration, target = target };
            t.begin = () => from = getter();
            t.apply = p => setter(lerp(from, end, p));
            active.Add(t);
            return t;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            Make(getter, setter, endValue, duration, Vector3.LerpUnclamped);

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);

        public static Sequence Sequence()
        {
            var s = new Sequence { ease = Ease.Linear };
            active.Add(s);
            return s;
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener Vector(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 end, float d) =>
            DOTween.Make(() => get(), v => set(v), end, d, Vector3.LerpUnclamped, t);

        public static Tweener DOScale(this Transform t, Vector3 end, float d) => Vector(t, () => t.localScale, v => t.localScale = v, end, d);
        public static Tweener DOScale(this Transform t, float end, float d) => t.DOScale(Vector3.one * end, d);

        public static Tweener DOScaleY(this Transform t, float end, float d) =>
            DOTween.Make(() => t.localScale.y, y => t.localScale = new Vector3(t.localScale.x, y, t.localScale.z), end, d, (a, b, p) => a + (b - a) * p, t);

        /// <summary>
        /// The snapping argument is ignored here; in DOTween, true makes the tween land on
        /// whole-number positions.
        /// </summary>
        public static Tweener DOMove(this Transform t, Vector3 end, float d, bool snapping = false) => Vector(t, () => t.position, v => t.position = v, end, d);
        public static Tweener DOLocalMove(this Transform t, Vector3 end, float d) => Vector(t, () => t.localPosition, v => t.localPosition = v, end, d);

        public static Tweener DOMoveX(this Transform t, float end, float d) =>
            DOTween.Make(() => t.position.x, x => t.position = new Vector3(x, t.position.y, t.position.z), end, d, (a, b, p) => a + (b - a) * p, t);

        public static Tweener DOLocalMoveX(this Transform t, float end, float d) =>
            DOTween.Make(() => t.localPosition.x, x => t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z), end, d, (a, b, p) => a + (b - a) * p, t);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static Sequence Append(this Sequence s, Tween t)
        {
            DOTween.active.Remove(t);
            s.items.Add((s.duration, t));
            // The appended tween's loops add nothing to the sequence's length here, and
            // Sequence.Apply plays it once; in DOTween, a nested tween's finite loops count in the
            // sequence.
            s.duration += t.delay + t.duration;
            return s;
        }
    }
}
