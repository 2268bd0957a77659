namespace TordeZo
{
    /// <summary>
    /// Base proxy: a named data holder that can send notifications.
    /// </summary>
    public class Proxy : Notifier, IProxy
    {
        public const string NAME = "Proxy";

        protected string proxyName;

        public Proxy()
            : this(NAME)
        {
        }

        public Proxy(string proxyName)
        {
            this.proxyName = (proxyName != null) ? proxyName : NAME;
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
