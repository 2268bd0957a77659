using System;
using System.Collections.Generic;
using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// BaseMono
    /// </summary>
    public abstract class BaseMono : MonoBehaviour, IMono, IEventDispatcher
    {
        /// <summary>
        /// 执行完start
        /// </summary>
        public bool isStarted { get; protected set; }

        /// <summary>
        /// 是否变化
        /// </summary>
        public bool isDirty { get; protected set; }
        /// <summary>
        /// 设置脏数据
        /// </summary>
        /// <param name="dirty"></param>
        public virtual void SetDirty(bool dirty = true)
        {
            isDirty = dirty;
        }
        /// <summary>
        /// Start
        /// </summary>
        protected virtual void Start()
        {
            // Set only here, so overrides must call base.Start for isStarted to become true.
            isStarted = true;
        }
        /// <summary>
        /// OnDestroy
        /// </summary>
        protected virtual void OnDestroy()
        {
            // Listeners are removed before the dispatcher is dropped. After that, the listener
            // methods do nothing because of their null checks.
            RemoveAllListeners();
            _eventDispatcher = null;
        }
        //事件分发器
        private EventDispatcher _eventDispatcher = new EventDispatcher();

        /// <summary>
        /// 添加事件侦听
        /// </summary>
        /// <param name="evtType">事件名</param>
        /// <param name="callback">回调方法</param>
        public void AddListener(string evtType, EventListener.Delegate callback)
        {
            if (_eventDispatcher != null)
                _eventDispatcher.AddListener(evtType, callback);
        }
        /// <summary>
        /// 移除事件侦听
        /// </summary>
        /// <param name="evtType">事件名</param>
        /// <param name="callback">回调方法</param>
        public void RemoveListener(string evtType, EventListener.Delegate callback = null)
        {
            if (_eventDispatcher != null)
                _eventDispatcher.RemoveListener(evtType, callback);
        }
        /// <summary>
        /// 移除所有事件侦听
        /// </summary>
        public void RemoveAllListeners()
        {
            if (_eventDispatcher != null)
                _eventDispatcher.RemoveAllListeners();
        }
        /// <summary>
        /// 激活事件
        /// </summary>
        /// <param name="eventObject">事件数据</param>
        public void DispatchEvent(IEvent eventObject)
        {
            if (_eventDispatcher != null)
                _eventDispatcher.DispatchEvent(eventObject);
        }

        /// <summary>
        /// Gets the interface component.
        /// </summary>
        /// <returns>The interface component.</returns>
        public T GetInterfaceComponent<T>() where T : class
        {
            // The non-generic GetComponent lets T be an interface. It returns null when no
            // component matches.
            return GetComponent(typeof(T)) as T;
        }

        /// <summary>
        /// Finds the objects of interface.
        /// 获取遍历所有对象中的组件
        /// </summary>
        /// <returns>The objects of interface.</returns>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static List<T> FindObjectsOfInterface<T>() where T : class
        {
            // Visits every active MonoBehaviour, then asks its GameObject for T. A GameObject with
            // several behaviours gives the same component again, so it is added only once.
            MonoBehaviour[] monoBehaviors = FindObjectsOfType<MonoBehaviour>();
            List<T> list = new List<T>();

            for (int i = 0, imax = monoBehaviors.Length; i < imax; ++i)
            {
                MonoBehaviour behaviour = monoBehaviors[i];

                T t = behaviour.GetComponent(typeof(T)) as T;
                if (t != null && !list.Contains(t))
                    list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// Gets the componen twith parents.
        /// 
        /// 从该组件开始检索，递归至组件的父级，直至查找到，所需指定的组件类型
        /// </summary>
        /// <returns>The componen twith parents.</returns>
        /// <param name="go">Go.</param>
        /// <typeparam name="T">目标组件的类型</typeparam>
        public static T GetCompenentWithParents<T>(GameObject go) where T : class
        {
            // Checks go first, then each ancestor in turn, and returns null if none has T. go must
            // not be null.
            T t = null;
            t = go.GetComponent<T>();
            if (t == null)
            {

                Transform parent = go.transform.parent;

                if (parent != null)
                {
                    t = GetCompenentWithParents<T>(parent.gameObject);
                }
            }
            return t;
        }
    }
}
