namespace TordeZo
{
    /// <summary>
    /// A record: values by field name.
    /// </summary>
    public interface IData
    {
        object Get(string key);
    }
}
