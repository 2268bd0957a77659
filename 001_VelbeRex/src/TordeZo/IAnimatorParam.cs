namespace TordeZo
{
    /// <summary>
    /// A component of a view that animates the view's state changes.
    /// </summary>
    public interface IAnimatorParam
    {
        void SetState(ViewState state);
    }
}
