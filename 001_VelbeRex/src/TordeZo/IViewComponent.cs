namespace TordeZo
{
    /// <summary>
    /// The component on a view that knows its mediator.
    /// </summary>
    public interface IViewComponent
    {
        void SetMediator(IViewMediator viewMediator);
        IViewMediator GetMediator();
    }
}
