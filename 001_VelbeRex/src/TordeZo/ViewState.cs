namespace TordeZo
{
    /// <summary>
    /// The state a view is in or going to.
    /// </summary>
    public enum ViewState
    {
        None,
        Show,
        Hide,
        Close,
        Destroy
    }
}
