using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// Base for single-step commands; subclasses override Execute, which does nothing here.
    /// </summary>
    public class SimpleCommand : Notifier, ICommand
    {
        public SimpleCommand()
            : base()
        {

        }

        /// <summary>
		/// Fulfill the use-case initiated by the given <code>INotification</code>.
		/// <P>
		/// In the CommandPattern, an application use-case typically
		/// begins with some user action, which results in an
		/// <code>INotification</code> being sent, which is 
		/// translated into a <code>Command</code> and executed. 
		/// The use-case should be fulfilled by way
		/// of this single method in the <code>Command</code>.</P>
		/// </summary>
		/// <param name="notification">The <c>INotification</c> to handle.</param>
		public virtual void Execute(INotification notification)
        {

        }
    }
}
