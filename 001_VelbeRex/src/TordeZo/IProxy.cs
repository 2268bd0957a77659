namespace TordeZo
{
    /// <summary>
    /// A named data holder kept by the model.
    /// </summary>
    public interface IProxy
    {
        string ProxyName { get; }
        void OnRegister();
        void OnRemove();
    }
}
