// Stand-in for the Unity engine's player loop: one frame at a time, driven by the start and the tests (the engine is not here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string name;
            public double due;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static bool inEndOfFrame;

        // Set by Application.Quit; the start stops running frames when it sees it.
        public static bool QuitRequested { get; internal set; }

        // Time, pending Starts, Update, Invokes, coroutines, LateUpdate, end-of-frame coroutines,
        // then the destroys that are due.
        public static void RunFrame(float deltaTime = 1f / 30f)
        {
            // Time moves by the deltaTime given here, 1/30 s by default, not by wall-clock time as
            // in Unity. This loop sends only Start, Update, LateUpdate, Invokes and coroutine
            // steps, and never FixedUpdate, OnGUI or any rendering message, all of which the Unity
            // player loop calls each frame.
            Input.BeginFrame();
            Time.Advance(deltaTime);
            RunStarts();
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    Message(mb, "Update");
                }
            }
            RunInvokes();
            StepCoroutines(false);
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    Message(mb, "LateUpdate");
                }
            }
            inEndOfFrame = true;
            StepCoroutines(true);
            inEndOfFrame = false;
            var due = pendingDestroys.FindAll(p => p.Value <= Time.timeD + 1e-6);
            pendingDestroys.RemoveAll(p => p.Value <= Time.timeD + 1e-6);
            due.ForEach(p => DestroyNow(p.Key));
        }

        // For tests: destroys every object, drops pending work and sets Time back to 0.
        public static void Reset()
        {
            // OnDestroy may make new objects; a few rounds take them too, the rest are dropped.
            for (int round = 0; round < 5 && objects.Count > 0; round++)
            {
                foreach (GameObject go in objects.ToArray())
                {
                    if (go.transform.parent == null)
                    {
                        DestroyNow(go);
                    }
                }
            }
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            inEndOfFrame = false;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Unload();
        }

        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (!mb.started && mb.awoken && !mb.destroyed && mb.isActiveAndEnabled)
                    {
                        mb.started = any = true;
                        Message(mb, "Start");
                    }
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float delay, float rate)
        {
            invokes.Add(new Invocation { owner = owner, name = name, due = Time.timeD + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.name == name));
        }

        private static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                while (invokes.Contains(i) && i.due <= Time.timeD + 1e-6)
                {
                    if (i.owner.destroyed)
                    {
                        invokes.Remove(i);
                        break;
                    }
                    if (i.rate > 0f)
                    {
                        i.due += i.rate;
                    }
                    else
                    {
                        invokes.Remove(i);
                    }
                    Message(i.owner, i.name);
                }
            }
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                c.Step(endOfFrame);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.timeD + delay));
        }

        // OnDisable for what was active, then OnDestroy for what had woken, then the objects
        // leave the scene and compare equal to null.
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed)
            {
                return;
            }
            if (!(obj is GameObject) && !(obj is Component))
            {
                // An asset (texture, material, text...): it only goes.
                obj.destroyed = true;
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            var gos = new List<GameObject>();
            var comps = new List<Component>();
            if (obj is GameObject root)
            {
                AddTree(root, gos);
                gos.ForEach(g => comps.AddRange(g.components));
            }
            else
            {
                comps.Add((Component)obj);
            }
            foreach (Component c in comps)
            {
                if (c is MonoBehaviour mb && mb.awoken && mb.isActiveAndEnabled)
                {
                    Message(mb, "OnDisable");
                }
            }
            foreach (Component c in comps)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    Message(mb, "OnDestroy");
                }
            }
            foreach (Component c in comps)
            {
                c.destroyed = true;
                if (gos.Count == 0)
                {
                    c.gameObject.components.Remove(c);
                }
                if (c is MonoBehaviour mb)
                {
                    behaviours.Remove(mb);
                    CancelInvoke(mb, null);
                    coroutines.ForEach(co => co.StopIf(mb, null));
                }
            }
            if (gos.Count > 0)
            {
                gos[0].transform.Attach(null);
                foreach (GameObject g in gos)
                {
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
        }

        private static void AddTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children)
            {
                AddTree(child.gameObject, into);
            }
        }

        // Called when go may have changed its activeInHierarchy (SetActive, SetParent, Instantiate).
        internal static void ActivationChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (now != was)
            {
                Propagate(go, now);
            }
        }

        private static void Propagate(GameObject go, bool now)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (now)
                    {
                        Activate(mb);
                    }
                    else
                    {
                        coroutines.ForEach(co => co.StopIf(mb, null));
                        if (mb.enabled && mb.awoken)
                        {
                            Message(mb, "OnDisable");
                        }
                    }
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Propagate(child.gameObject, now);
                }
            }
        }

        internal static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Message(mb, "Awake");
            }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                Message(mb, "OnEnable");
            }
        }

        internal static void Message(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m != null)
            {
                Call(mb, m, null);
            }
        }

        // Found by name at any access level, the most derived declaration first.
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = (type, name, parameterCount);
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length == parameterCount && !m.ContainsGenericParameters)
                        {
                            found = m;
                            break;
                        }
                    }
                }
                methods[key] = found;
            }
            return found;
        }

        // An exception in a message is logged and the frame goes on, as in the engine. A message
        // that returns IEnumerator (e.g. IEnumerator Start) runs as a coroutine.
        internal static void Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                // Any message that returns IEnumerator starts a coroutine here, Update and
                // LateUpdate included, while Unity runs only some messages such as Start as
                // coroutines and logs an error for an Update that is one.
                if (m.Invoke(mb, args) is IEnumerator routine && mb.gameObject.activeInHierarchy)
                {
                    Coroutine.Start(mb, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
