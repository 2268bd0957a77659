// Replacement for DOTween's DG.Tweening (DOTween is not here): a tween interpolates over the frame loop's game time, with ease, delay and loops, and calls OnComplete; DOKill stops it.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only three eases exist here, and any other Ease value would ease as OutQuad through
    /// Evaluate's default case. DOTween's Ease also has Unset and the Sine, Cubic, Quart, Quint,
    /// Expo, Circ, Elastic, Back, Bounce and Flash families, so a name such as Ease.InQuad compiles
    /// only against the real library.
    /// </summary>
    public enum Ease
    {
        Linear,
        OutQuad,
        InOutQuad
    }

    /// <summary>
    /// DOTween's LoopType also has Incremental, which carries each loop on from where the last one
    /// ended. Here only restarting and yoyo loops exist.
    /// </summary>
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal TweenCallback onUpdate;
        private float elapsed;
        private bool started;
        internal bool killed;

        // Takes the start values (when the delay is over).
        internal abstract void Begin();

        // Sets the target at eased position e (0 start, 1 end).
        internal abstract void Apply(float e);

        // One frame of dt seconds; true once the tween has ended.
        internal bool Step(float dt)
        {
            if (killed || (target is UnityEngine.Object o && !o))
            {
                return true;
            }
            elapsed += dt;
            if (elapsed < delay)
            {
                return false;
            }
            if (!started)
            {
                started = true;
                Begin();
            }
            float t = elapsed - delay;
            int loop = duration > 0f ? (int)(t / duration) : int.MaxValue;
            bool done = loops > 0 && loop >= loops;
            int current = done ? loops - 1 : loop;
            float p = done || duration <= 0f ? 1f : (t - loop * duration) / duration;
            Apply(Evaluate(loopType == LoopType.Yoyo && current % 2 == 1 ? 1f - p : p));
            onUpdate?.Invoke();
            if (done)
            {
                killed = true;
                onComplete?.Invoke();
            }
            return done;
        }

        // complete: goes to the end at once and calls OnComplete.
        public void Kill(bool complete = false)
        {
            if (killed)
            {
                return;
            }
            killed = true;
            if (complete)
            {
                if (!started)
                {
                    started = true;
                    Begin();
                }
                Apply(Evaluate(loopType == LoopType.Yoyo && loops > 0 && loops % 2 == 0 ? 0f : 1f));
                onComplete?.Invoke();
            }
        }

        private float Evaluate(float p)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return p;
                case Ease.InOutQuad:
                    return p < 0.5f ? 2f * p * p : 1f - 2f * (1f - p) * (1f - p);
                default:
                    return 1f - (1f - p) * (1f - p);
            }
        }
    }

    public sealed class Tweener : Tween
    {
        private readonly Action begin;
        private readonly Action<float> apply;

        internal Tweener(object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
            TweenRunner.Add(this);
        }

        internal override void Begin()
        {
            begin();
        }

        internal override void Apply(float e)
        {
            apply(e);
        }
    }

    // Runs the tweens each frame from the Update of a hidden object kept across loads.
    internal sealed class TweenRunner : MonoBehaviour
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static TweenRunner runner;

        internal static void Add(Tween tween)
        {
            if (runner == null)
            {
                // A new runner after the frame loop was reset: the tweens from before went with it.
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
            tweens.Add(tween);
        }

        internal static int Kill(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target == target && !t.killed)
                {
                    t.Kill(complete);
                    n++;
                }
            }
            return n;
        }

        private void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                bool ended;
                try
                {
                    ended = t.Step(Time.deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    ended = true;
                }
                if (ended)
                {
                    tweens.Remove(t);
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        // -1: for ever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // Called each frame the tween moves its target.
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }
    }

    public static partial class ShortcutExtensions
    {
        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            Vector2 start = Vector2.zero;
            return new Tweener(target, duration, () => start = target.sizeDelta, e => target.sizeDelta = start + (endValue - start) * e);
        }

        // Stops the tweens of this target; complete: each goes to its end and calls OnComplete.
        public static int DOKill(this Component target, bool complete = false)
        {
            return TweenRunner.Kill(target, complete);
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}
