namespace TordeZo
{
    /// <summary>
    /// Base proxy: a named data holder that can send notifications.
    /// </summary>
    public class Proxy : Notifier, IProxy
    {
        protected string proxyName;

        public Proxy(string proxyName)
        {
            this.proxyName = proxyName;
        }

        public virtual string ProxyName
        {
            get { return proxyName; }
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}
