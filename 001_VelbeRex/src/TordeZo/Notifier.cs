using CALVEBEX;

namespace TordeZo
{
    /// <summary>
	/// A base <c>INotifier</c> implementation.
	/// </summary>
	/// <remarks>
	/// <para><c>MacroCommand</c>, <c>Command</c>, <c>Mediator</c> and 
	/// <c>Proxy</c> all have a need to sendnotifications.
	/// </para>
	/// 
	/// <para>
	/// <c>INotifier</c> provide a common method called 
	/// <code>sendNotification</code> that relieves implementation code of
	/// the necessity to actually call
	/// <code>facade.sendNotification</code>.
	/// </para>
	/// 
	/// <para>
	/// The <c>Facade</c> will thus not be as visible to the ApplicationMediators and Commands.
	/// As <c>Proxy</c> is typically a Facade user entity it has also the
    /// benefit of easily replacable <c>Facade</c> should it be required.
	/// </para> 
	/// </remarks>
    public class Notifier : EventDispatcher, INotifier
    {
        #region fileds

        /// <summary>
		/// Local reference to the <c>Facade</c> Singleton.
		/// </summary>
        private IFacade _facade = Facade.Instance;

        #endregion

        public Notifier()
            : base()
        {
        }

        #region INotifier Members
        public virtual void SendNotification(string notificationName)
        {
            _facade.SendNotification(notificationName);
        }

        public virtual void SendNotification(string notificationName, object body)
        {
            _facade.SendNotification(notificationName, body);
        }

        public virtual void SendNotification(string notificationName, object body,
                            object target)
        {
            _facade.SendNotification(notificationName, body, target);
        }

        /// <summary>
        /// Gives subclasses such as UIManager registry access without calling Facade.Instance each
        /// time.
        /// </summary>
        protected IFacade facade { get { return _facade; } }

        #endregion
    }
}
