namespace TordeZo
{
    /// <summary>
    /// Shows the total progress of its units.
    /// </summary>
    public interface IProgressBar
    {
        void AddProgressUnit(IProgressUnit progressUnit);
        void RemoveProgressUnit(IProgressUnit progressUnit);
        bool IsDone();
    }
}
