namespace TordeZo
{
    /// <summary>
    /// A named message with an optional body and target.
    /// </summary>
    public interface INotification
    {
        string name { get; }
        object body { get; set; }
        object target { get; set; }
    }
}
