using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// List对象池
    /// </summary>
    public class ListPool<T> : Singleton<ListPool<T>>, IObjectPool
    {
        /// <summary>
        /// 对象栈
        /// </summary>
        protected Stack<List<T>> listStack;

        /// <summary>
        /// 对象栈容量
        /// </summary>
        protected int capacity = 16;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListPool()
        {
            listStack = new Stack<List<T>>();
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
            lock (listStack)
            {
                listStack.Clear();
                listStack.TrimExcess();
            }
        }

        /// <summary>
        /// 生成对象
        /// </summary>
        /// <returns></returns>
        public List<T> Create()
        {
            lock (listStack)
            {
                List<T> list = null;
                if (listStack.Count > 0)
                {
                    list = listStack.Pop();
                }

                if (list == null)
                {
                    list = new List<T>();
                }
                else
                {
                    // Cleared again on reuse in case a caller kept filling the list after storing
                    // it.
                    list.Clear();
                }

                return list;
            }
        }

        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="list"></param>
        public void Store(List<T> list)
        {
            if (list == null)
            {
                return;
            }

            lock (listStack)
            {
                // Zero means unlimited; otherwise the stack holds at most capacity lists, 16 by
                // default. A list rejected here is simply left to the caller.
                if (capacity == 0 || listStack.Count < capacity)
                {
                    list.Clear();
                    // Emptying and trimming on store drops held references and the backing array,
                    // so each reuse starts growing from a small buffer.
                    list.TrimExcess();
                    listStack.Push(list);
                }
            }
        }
    }
}
