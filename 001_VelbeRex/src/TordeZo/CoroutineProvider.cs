using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// Runs coroutines for code that is not a component, and calls actions after a delay.
    /// </summary>
    public class CoroutineProvider : SingletonMono<CoroutineProvider>
    {
        private int _lastHandle;
        private Dictionary<int, Coroutine> _callLaters = new Dictionary<int, Coroutine>();

        /// <summary>
        /// Returns a handle for CancelCallLater; handles start at 1, so 0 can mean none.
        /// </summary>
        public int CallLater(Action action, float delay)
        {
            int handle = ++_lastHandle;
            _callLaters[handle] = StartCoroutine(DoCallLater(handle, action, delay));
            return handle;
        }

        /// <summary>
        /// An unknown or finished handle is ignored.
        /// </summary>
        public void CancelCallLater(int handle)
        {
            Coroutine coroutine;
            if (_callLaters.TryGetValue(handle, out coroutine))
            {
                _callLaters.Remove(handle);
                StopCoroutine(coroutine);
            }
        }

        private IEnumerator DoCallLater(int handle, Action action, float delay)
        {
            yield return new WaitForSeconds(delay);
            _callLaters.Remove(handle);
            action();
        }
    }
}
