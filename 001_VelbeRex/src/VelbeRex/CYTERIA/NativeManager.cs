/*
 * Forwards method calls to the current Android activity from a queue that any thread may fill.
 * Send only enqueues, while OnUpdate runs every 0.1 seconds on Unity's main thread, as scheduled
 * by Initialize from Awake, and drains the queue. Each queued item supplies a method name and an
 * optional string parameter.
 */
using TordeZo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class NativeManager : ManagerMono<NativeManager>, IManager
    {
        private const float UpdateInterval = 0.1f;
        /// <summary>
        /// The synchronized wrapper lets Send enqueue from another thread while OnUpdate dequeues.
        /// </summary>
        private Queue _queue = Queue.Synchronized(new Queue());

        private void Awake()
        {
            Initialize();
        }

        public void Initialize()
        {
            // OnUpdate is found by its name string, so renaming the method stops the polling
            // without any error.
            InvokeRepeating("OnUpdate", 0, UpdateInterval);
        }

        public void Send(Data data)
        {
            _queue.Enqueue(data);
        }

        void OnUpdate()
        {
            while (_queue.Count > 0)
            {
                // Items that are not Data become null through the as cast and are skipped.
                var data = _queue.Dequeue() as Data;
                if (data != null)
                {
                    string method = data.GetString("method");
                    string param = data.GetString("param");
                    // Items with no method name are dropped.
                    if (string.IsNullOrEmpty(method))
                        continue;
                    try
                    {
                        // Fresh Java handles are created for each call and released by the using
                        // blocks. An empty param selects the zero-argument call.
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        if (string.IsNullOrEmpty(param))
                            jo.Call(method);
                        else
                            jo.Call(method, param);
                    }
                    catch (System.Exception e)
                    {
                        // Failures are logged only when debugging is on. Either way the loop
                        // continues with the next item.
                        if (FrameworkConst.Debug)
                            DebugEx.LogError(e.ToString());
                    }

                }
            }
        }
    }
}
