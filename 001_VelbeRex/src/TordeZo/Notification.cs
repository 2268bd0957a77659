using CALVEBEX;

namespace TordeZo
{
    /// <summary>
	/// A base <c>INotification</c> implementation.
    /// </summary>
    /// <remarks>
	/// <para>MVC Notifications are used to pass around information between
	/// Mediators, Commands and Proxies.</para>
	/// 
	/// <para>Notifications are filed according to their <c>name</c>.</para>
	/// 
	/// <para>An optional body can be supplied, typically this is a value object.
	/// They can retrieve these objects when they receive the Notification to
	/// perform updates on their subjects.</para> 
    /// </remarks>
    public class Notification : INotification
    {
        #region fileds

        /// <summary>
        /// Body and target can be set after construction; name is fixed once created.
        /// </summary>
        private object _target;
        private object _body;

        #endregion

        /// <summary>
		/// Constructs a Notification with given <c>name</c> for the sender.
		/// </summary>
		/// <param name="name">Name of this <c>Notification</c>.</param>
        public Notification(string name)
            : this(name, null, null)
        {

        }

        /// <summary>
		/// Constructs a Notification with given <c>name</c> and 
        /// <c>body</c> for the sender. 
		/// </summary>
		/// <param name="name">Name of this <c>Notification</c>.</param>
        /// <param name="body">Body of this <c>Notification</c>.</param>
        public Notification(string name, object body)
            : this(name, body, null)
        {

        }

        /// <summary>
		/// Constructs a Notification with given <c>name</c>, <c>body</c> and 
        /// <c>target</c> for the sender. 
        /// </summary>
		/// <param name="name">Name of this <c>Notification</c>.</param>
		/// <param name="body">Body of this <c>Notification</c>.</param>
        /// <param name="target">Target of this <c>Notification</c>, the sender or classes subscribed to this notifications.</param>
        public Notification(string name, object body, object target)
        {
            this.name = name;
            this._body = body;
            this._target = target;
        }


        /// <summary>
		/// A string representation of this <c>Notification</c> instance.
		/// </summary>
		/// <returns>A <code>string</code> representation of this <c>Notification</c>.</returns>
        public override string ToString()
        {
            // A null body or target is shown as the text "null"; the value printed as "Type" is
            // the target.
            string output = string.Format("Notification Name: {0}\nBody: {1}\nType: {2}",
                name, (body == null ? "null" : body), (target == null ? "null" : target));

            return output;
        }

        #region Notification Members

        /// <summary>
        /// The name of this <c>Notification</c>.
        /// </summary>
        public virtual string name { get; private set; }

        /// <summary>
        /// Body of this <c>Notification</c>.
        /// </summary>
        public virtual object body
        {
            get { return _body; }
            set { this._body = value; }
        }


        /// <summary>
        /// Sender or subscribers of this <c>Notification</c>.
        /// </summary>
        public virtual object target
        {
            get { return _target; }
            set { this._target = value; }
        }

        #endregion
    }
}
