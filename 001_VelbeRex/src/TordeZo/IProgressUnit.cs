namespace TordeZo
{
    /// <summary>
    /// A piece of work whose progress a ProgressBar adds up.
    /// </summary>
    public interface IProgressUnit
    {
        ProgressInfo ProgressInfo { get; }
        void ResetProgress();
    }
}
