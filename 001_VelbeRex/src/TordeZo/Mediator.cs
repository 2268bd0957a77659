using System.Collections;
using System.Collections.Generic;
using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// Base mediator: a named handler with hooks for register and remove that does nothing by
    /// default.
    /// </summary>
    public class Mediator : Notifier, IMediator, INotioficationHandler
    {
        public const string Name = "Mediator";

        #region Fields

        // name of the Mediator
        protected string mediatorName;

        #endregion

        /// <summary>
		/// Constructs a Mediator instance.
		/// </summary>
        public Mediator()
            : this(Name)
        {

        }

        /// <summary>
		/// Constructs a Mediator instance.
		/// </summary>
		/// <param name="mediatorName">Name of the <c>Mediator</c>.</param>
		public Mediator(string mediatorName)
        {
            // A null name falls back to "Mediator", so several unnamed mediators share that one
            // name.
            this.mediatorName = (mediatorName != null) ? mediatorName : Mediator.Name;
        }

        public virtual string MediatorName
        {
            get { return mediatorName; }
        }

        /// <summary>
		/// List <c>INotification</c>s this <c>Mediator</c> is interested in.
		/// </summary>
		/// <returns>A <code>IList<string></code> of message names.</returns>
		public virtual IList<string> ListNotifications()
        {
            // Null here means the mediator lists no notifications of its own.
            return null;
        }

        /// <summary>
		/// Handle <c>INotification</c>s.
		/// </summary>
		/// <param name="notification">The <c>INotification</c> to handle.</param>
        public virtual void HandleNotification(INotification notification)
        {

        }

        /// <summary>
		/// Called by the View when the Mediator is registered.
		/// </summary>
        public virtual void OnRegister()
        {

        }

        /// <summary>
        /// Called by the View when the Mediator is removed.
        /// </summary>
        public virtual void OnRemove()
        {

        }
    }
}
