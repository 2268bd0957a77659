using System.Collections;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// core model
    /// </summary>
    class Model : IModel
    {
        /// <summary>
        /// _proxyMap
        /// </summary>
        protected IDictionary<string, IProxy> proxyMap;
        /// <summary>
        /// _instance
        /// </summary>
        protected static volatile IModel instance;
        /// <summary>
        /// Locked object for thread-safety while instantiating
        /// </summary>
        protected static readonly object StaticSyncRoot = new object();

        /// <summary>
        /// model锁
        /// </summary>
        protected readonly object syncRoot = new object();

        /// <summary>
        /// 构造方法
        /// </summary>
        protected Model()
        {
            // The map exists before InitializeModel runs, so a subclass can register proxies
            // during initialisation.
            proxyMap = new Dictionary<string, IProxy>();
            InitializeModel();
        }
        /// <summary>
        /// 注册数据代理
        /// </summary>
        /// <param name="proxy">数据代理类实例</param>
        public virtual void RegisterProxy(IProxy proxy)
        {
            lock (syncRoot)
            {
                // A proxy with the same name replaces the old one without calling its OnRemove.
                // OnRegister runs outside the lock.
                proxyMap[proxy.ProxyName] = proxy;
            }
            proxy.OnRegister();
        }
        /// <summary>
        /// 获取数据代理
        /// </summary>
        /// <param name="proxyName">数据代理名</param>
        /// <returns>数据代理实例</returns>
        public virtual IProxy RetrieveProxy(string proxyName)
        {
            lock (syncRoot)
            {
                // An unknown name gives null rather than throwing.
                return proxyMap.ContainsKey(proxyName) ? proxyMap[proxyName] : null;
            }
        }

        /// <summary>
        /// 判断是否有指定的数据代理类
        /// </summary>
        /// <param name="proxyName">数据代理名</param>
        /// <returns></returns>
        public virtual bool HasProxy(string proxyName)
        {
            lock (syncRoot)
            {
                return proxyMap.ContainsKey(proxyName);
            }
        }

        /// <summary>
        /// 移除数据代理类
        /// </summary>
        /// <param name="proxyName">数据代理名</param>
        /// <returns></returns>
        public virtual IProxy RemoveProxy(string proxyName)
        {
            IProxy proxy = null;
            lock (syncRoot)
            {
                if (proxyMap.ContainsKey(proxyName))
                {
                    // RetrieveProxy takes syncRoot again. Monitor locks are re-entrant on the same
                    // thread, so this nests without blocking.
                    proxy = RetrieveProxy(proxyName);
                    proxyMap.Remove(proxyName);
                }
            }
            // OnRemove runs after the lock is released and only when a proxy was found. An unknown
            // name returns null.
            if (proxy != null)
            {
                proxy.OnRemove();
            }
            return proxy;
        }
        /// <summary>
        /// model 单例
        /// </summary>
        public static IModel Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (StaticSyncRoot)
                    {
                        if (instance == null) instance = new Model();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Initialize the Singleton Model instance.
        /// 
        /// Called automatically by the constructor, this is your opportunity to
        /// initialize the Singleton instance in your subclass without overriding the
        /// constructor.
        /// </summary>
        protected virtual void InitializeModel()
        {
        }
    }
}
