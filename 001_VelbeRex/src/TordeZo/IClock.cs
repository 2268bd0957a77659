namespace TordeZo
{
    /// <summary>
    /// A source of time for timers and moving objects.
    /// </summary>
    public interface IClock
    {
        double GetTime();
        float GetDeltaTime();
    }
}
