/*
 * Keeps one lock-guarded stack of reusable IPoolable objects for each closed generic type T.
 * Create<T1> hands out the top stacked object after Reset, or constructs a new T1 flagged as
 * pool-made. Store accepts only pool-made objects, resets them and pushes them while under
 * capacity; the default capacity of zero means no limit.
 */
using System;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// 对象池
    /// </summary>
    public class ObjectPool<T> : Singleton<ObjectPool<T>>, IObjectPool
        where T : class, IPoolable
    {
        /// <summary>
        /// 对象栈容量
        /// </summary>
        protected int capacity;

        /// <summary>
        /// 对象栈
        /// </summary>
        protected Stack<T> objectStack;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ObjectPool()
        {
            objectStack = new Stack<T>();
        }

        /// <summary>
        /// 设置缓存容量
        /// </summary>
        /// <param name="value"></param>
        public void SetCapacity(int value)
        {
            capacity = value;
        }

        /// <summary>
        /// 清理所有缓存
        /// </summary>
        public void Clear()
        {
            lock (objectStack)
            {
                objectStack.Clear();
            }
        }

        /// <summary>
        /// 生成对象
        /// </summary>
        /// <returns></returns>
        public T Create<T1>()
            where T1 : T, new()
        {
            lock (objectStack)
            {
                T obj = null;
                if (objectStack.Count > 0)
                {
                    // A reused object may be any subtype of T that was stored earlier, not
                    // necessarily T1.
                    obj = objectStack.Pop();
                }

                if (obj == null)
                {
                    T1 t1 = new T1();
                    // This flag is what lets Store take the object back later.
                    t1.IsCreatedFromPool = true;
                    obj = t1;
                }
                else
                {
                    obj.Reset();
                }

                return obj;
            }
        }

        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="obj"></param>
        public void Store(T obj)
        {
            lock (objectStack)
            {
                if (obj != null && obj.IsCreatedFromPool)
                {
                    // Zero means unlimited; otherwise at most capacity objects are held.
                    if (capacity == 0 || objectStack.Count < capacity)
                    {
                        // Reset runs here and again on reuse in Create, so references are dropped
                        // while the object sits in the pool.
                        obj.Reset();
                        objectStack.Push(obj);
                    }
                }
            }
        }
    }
}
