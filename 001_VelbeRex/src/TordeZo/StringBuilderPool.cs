using System.Collections.Generic;
using System.Text;

namespace TordeZo
{
    /// <summary>
    /// StringBuilder对象池
    /// </summary>
    public class StringBuilderPool : Singleton<StringBuilderPool>, IObjectPool
    {
        /// <summary>
        /// 对象栈
        /// </summary>
        protected Stack<StringBuilder> stack;

        /// <summary>
        /// 对象栈容量
        /// </summary>
        protected int capacity = 16;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StringBuilderPool()
        {
            stack = new Stack<StringBuilder>();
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
            lock (stack)
            {
                stack.Clear();
            }
        }

        /// <summary>
        /// 生成对象
        /// </summary>
        /// <returns></returns>
        public StringBuilder Create()
        {
            lock (stack)
            {
                StringBuilder obj = null;
                if (stack.Count > 0)
                {
                    obj = stack.Pop();
                }

                if (obj == null)
                {
                    // Popped builders are not cleared again, so text appended after Store shows up
                    // on reuse.
                    obj = new StringBuilder();
                }

                return obj;
            }
        }

        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="obj"></param>
        public void Store(StringBuilder obj)
        {
            lock (stack)
            {
                // Zero means unlimited; otherwise up to 16 builders with the default. Setting
                // Length to 0 empties the text but keeps the buffer for reuse.
                if (capacity == 0 || stack.Count < capacity)
                {
                    obj.Length = 0;
                    stack.Push(obj);
                }
            }
        }
    }
}
