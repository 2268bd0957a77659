// Stand-in for the Unity engine's coroutines and yield instructions (the engine is not here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // Waits while keepWaiting is true; yielded as a nested enumerator.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        private bool _isDone;
        private float _progress;
        // When above 0: done (progress 1) once the frame loop reaches this frame.
        internal int doneAtFrame;

        public bool isDone
        {
            get { return _isDone || (doneAtFrame > 0 && Time.frameCount >= doneAtFrame); }
            // Unity's isDone and progress are read-only; here subclasses and this assembly may set
            // both.
            protected internal set { _isDone = value; }
        }

        public float progress
        {
            get { return doneAtFrame > 0 && isDone ? 1f : _progress; }
            protected internal set { _progress = value; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object wait;
        private int waitFrame;
        private double waitUntil;
        internal bool done;

        private Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        // Runs at once up to the first yield, as the engine does.
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            FrameLoop.coroutines.Add(c);
            c.Resume();
            return c;
        }

        internal void StopIf(MonoBehaviour by, IEnumerator root)
        {
            if (owner == (object)by && (root == null || root == routine))
            {
                done = true;
            }
        }

        internal void Step(bool endOfFrame)
        {
            if (done)
            {
                return;
            }
            if (owner == null || !owner.gameObject.activeInHierarchy)
            {
                done = true;
                return;
            }
            bool ready;
            if (wait is WaitForEndOfFrame)
            {
                ready = endOfFrame && Time.frameCount >= waitFrame;
            }
            else if (wait is Coroutine inner)
            {
                ready = inner.done;
            }
            else if (endOfFrame)
            {
                ready = false;
            }
            else if (wait is WaitForSeconds)
            {
                ready = Time.frameCount > waitFrame && Time.timeD + 1e-6 >= waitUntil;
            }
            else if (wait is AsyncOperation op)
            {
                ready = op.isDone;
            }
            else
            {
                ready = Time.frameCount > waitFrame;
            }
            if (ready)
            {
                Resume();
            }
        }

        private void Resume()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0)
                    {
                        done = true;
                        // Who waits for this one goes on at once, as in the engine.
                        foreach (Coroutine waiter in FrameLoop.coroutines.ToArray())
                        {
                            if (waiter.wait == this && !waiter.done)
                            {
                                waiter.Resume();
                            }
                        }
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                wait = current;
                waitFrame = current is WaitForEndOfFrame && FrameLoop.inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
                waitUntil = current is WaitForSeconds w ? Time.timeD + w.seconds : 0;
                return;
            }
        }
    }
}
