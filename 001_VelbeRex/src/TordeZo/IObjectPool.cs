namespace TordeZo
{
    /// <summary>
    /// A pool with a capacity that can be emptied.
    /// </summary>
    public interface IObjectPool
    {
        void SetCapacity(int value);
        void Clear();
    }
}
