namespace TordeZo
{
    /// <summary>
    /// Marks the framework's components.
    /// </summary>
    public interface IMono
    {
    }
}
