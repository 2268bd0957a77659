using System;
using System.Collections;
using CALVEBEX;

namespace TordeZo
{
    /// <summary>
	/// A base <c>IObserver</c> implementation.
    /// </summary>
    /// <remarks>
    ///		<para>An <c>Observer</c> is an object that encapsulates information 
    ///		about an interested object with a method that should be called
    ///		when a particular <c>INotification</c> is broadcast.</para>
    ///
    ///		<para>The <c>Observer</c> object encapsulates the registered 
    ///		(using <code>registerObsserver</code>) <c>INotificationHandler</c> Class method
    ///		that handles <c>INotification</c> messages and the context of that Class method (typically an
	///		<code>object</code> references).</para>
    ///
    ///		<para>Existing <c>IView</c> instances construct <c>Observer</c>s to encapsulate the <c>IMediator</c>
    ///		instance's <code>HandleNotification</code>method and register it as an <c>Observer</c>.</para>
    ///
    ///		<para>Notifications are broadcast using the Mediator <code>SendNotification</code> method, the Proxy
    ///		and <c>Command</c> instances also have a Mediator's <code>SendNotification</code> method for convenience.</para>
    ///	
	///		<para> When a Notification is broadcast, the <c>IView</c> iterates over the list of <c>Observer</c>
    ///		objects registered (using <code>registerObserver</code>) for that Notification and
    ///		executes each observer's notification handler method.</para>
    ///
    ///		<para> Because the observer's notification handler method and reponsing object are encapsulated in the
    ///		<c>Observer</c> Object, Class methods that are interested in receiving broadcast <c>INotification</c>s can 
	///		have disparate signatures.</para>
	///
	/// <para>Instances <c>Observer</c> are generally only visible to the <c>IView</c> instance and the 
	/// <code>Observers.Notifier.InformObservers</code> static method.</para>
    /// </remarks>
	public class Observer : IObserver, INotioficationHandler
	{
        /// <summary>
        /// Shared by every observer; once StartQueue runs, all notifications wait here until
        /// ExecuteQueue is called, and the flag is never reset.
        /// </summary>
        private static  Queue _notifyQueue  = Queue.Synchronized(new Queue());
        private static Boolean _isQueueStarted;
        /// <summary>
        /// An unity thread lock
        /// </summary>
        protected readonly object syncRoot = new object();

        private INotioficationHandler _notifyHandler;

        /// <summary>
        /// Constructs and initialize a notifier instance.
        /// </summary>
        /// <param name="notifyHandler">Reference to the handler instance handles notifications this <c>IObserver</c> is interested in.</param>
        public Observer(INotioficationHandler notifyHandler)
        {
            this._notifyHandler = notifyHandler;
        }

        /// <summary>
        /// Does nothing; the real work goes to the handler set in NotifyHandler.
        /// </summary>
        public void HandleNotification(INotification notification)
        { }

        /// <summary>
        /// 开启队列模式。
        /// 使用队列执行通知，需要手动调用ExecuteQueue
        /// </summary>
        public static void StartQueue()
        {
            _isQueueStarted = true;
        }

		/// <summary>
        /// 使用队列执行通知
        /// <param name="limit">每次最大执行的通知数量</param>
		/// </summary>
        public static void ExecuteQueue(int limit)
        {
            var i = 0;
            // A limit of 0 or less empties the whole queue in one call.
            while (_notifyQueue.Count > 0)
            {
                // Entries are taken out before being run, so a handler that throws is lost and the
                // exception reaches the caller here, with no catch as in NotifyObserver.
                NotifyItem item = _notifyQueue.Dequeue() as NotifyItem;
                if (item != null && item.notioficationHandler != null)
                {
                    item.notioficationHandler.HandleNotification(item.notification);
                }
                if (limit > 0)
                {
                    if (++i >= limit) break;
                }
            }
        }

        /// <summary>
        /// 通知观察则，触发回掉函数
        /// </summary>
        public virtual void NotifyObserver(INotification notification)
        {
			try
            {
                if (_isQueueStarted)
                {
                    // The handler is saved when the notification is queued, so a later change to
                    // NotifyHandler does not affect waiting items.
                    _notifyQueue.Enqueue(new NotifyItem(this.NotifyHandler, notification));
                }
				else
                {
                    this.NotifyHandler.HandleNotification(notification);
                }
			}
            catch (Exception ex)
            {
                // Handler exceptions are swallowed and logged only when debug is on, so one
                // failing handler does not stop the broadcast.
                if (FrameworkConst.Debug)
                    DebugEx.LogError(ex.ToString());
			}
		}

        /// <summary>
        /// Notification comparison within specified context.
		/// </summary>
        /// <param name="obj">Checked context.</param>
		/// <returns>True if target and notify context is the same.</returns>
        public virtual Boolean CompareNotifyContext(object obj)
        {
            lock (this.syncRoot)
            {
                // Throws if no handler is set.
                return this.NotifyHandler.Equals(obj);
            }
        }

        public virtual INotioficationHandler NotifyHandler
        {
            // The getter is private, so other code can replace the handler but cannot read it.
            private get { return this._notifyHandler; }
            set { this._notifyHandler = value; }
        }

        private class NotifyItem
        {
            public INotioficationHandler notioficationHandler;
            public INotification notification;
            public NotifyItem(
                INotioficationHandler notioficationHandler,
                INotification notification
                )
            {
                this.notioficationHandler = notioficationHandler;
                this.notification = notification;
            }
        }
	}
}
