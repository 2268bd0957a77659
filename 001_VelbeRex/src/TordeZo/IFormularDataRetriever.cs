namespace TordeZo
{
    /// <summary>
    /// Gives Formular the value of a variable by name.
    /// </summary>
    public interface IFormularDataRetriever
    {
        object Get(string name);
    }
}
