namespace TordeZo
{
    /// <summary>
    /// An event: its type, parameters and target.
    /// </summary>
    public interface IEvent
    {
        string Type { get; }
        object Params { get; }
        object Target { get; }
    }
}
