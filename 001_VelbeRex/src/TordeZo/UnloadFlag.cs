namespace TordeZo
{
    /// <summary>
    /// When a loaded asset bundle may be unloaded. Unloading at a flag releases the bundles whose
    /// flag is at or below it, so the order matters.
    /// </summary>
    public enum UnloadFlag
    {
        Immediately,
        Unused,
        Preload,
        Never
    }
}
