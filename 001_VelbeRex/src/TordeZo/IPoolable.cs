namespace TordeZo
{
    /// <summary>
    /// An object that ObjectPool hands out and takes back.
    /// </summary>
    public interface IPoolable
    {
        bool IsCreatedFromPool { get; set; }
        void Reset();
    }
}
