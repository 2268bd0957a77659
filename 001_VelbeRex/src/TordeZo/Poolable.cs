namespace TordeZo
{
    /// <summary>
    /// 可缓存对象
    /// </summary>
    /// <remarks>方便以继承方式实现IPoolable，用于定制Cache、Pool等</remarks>
    public class Poolable : IPoolable
    {
        /// <summary>
        /// 是否从对象池创建
        /// </summary>
        public bool IsCreatedFromPool { get; set; }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public Poolable() { }

        /// <summary>
        /// 重置
        /// </summary>
        /// <remarks>
        /// 对象被从Pool中Create前被调用，主要用于释放内部元素引用的对象，防止内存泄露（如用于事件或Callback的对象）
        /// </remarks>
        public virtual void Reset() { }
    }
}
