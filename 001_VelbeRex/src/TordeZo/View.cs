using System.Collections.Generic;
using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// Keeps the observer lists by notification name and the registered mediators.
    /// </summary>
    class View : IView
    {
        protected IDictionary<string, IMediator> mediatorMap;
        /// <summary>
        /// A name has an entry only while its list is non-empty, because RemoveObserver drops empty
        /// lists.
        /// </summary>
        protected IDictionary<string, IList<IObserver>> observerMap;

        protected static volatile IView instance;

        protected static readonly object StaticSyncRoot = new object();

        /// <summary>
        /// syncRoot guards both maps. Observers and mediator hooks are called outside it.
        /// </summary>
        protected readonly object syncRoot = new object();

        protected View()
        {
            mediatorMap = new Dictionary<string, IMediator>();
            observerMap = new Dictionary<string, IList<IObserver>>();
        }

        public static IView Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (StaticSyncRoot)
                    {
                        if (instance == null) instance = new View();
                    }
                }
                return instance;
            }
        }

        public virtual void RegisterObserver(string notificationName, IObserver observer)
        {
            lock (syncRoot)
            {
                if (!observerMap.ContainsKey(notificationName))
                {
                    // A list is made on the first observer for a name. Adding the same observer
                    // twice makes it get each notification twice.
                    observerMap[notificationName] = new List<IObserver>();
                }
                observerMap[notificationName].Add(observer);
            }
        }

        /// <summary>
        /// Observers are called from a copy of the list, so a handler may register or remove
        /// observers while the notification goes round.
        /// </summary>
        public virtual void NotifyObservers(INotification notification)
        {
            IList<IObserver> observers = null;
            lock (syncRoot)
            {
                if (observerMap.ContainsKey(notification.name))
                {
                    // Copying the list means that a handler which registers or removes observers
                    // does not change the list being enumerated.
                    observers = new List<IObserver>(observerMap[notification.name]);
                }
            }
            if (observers == null) return;
            foreach (IObserver observer in observers)
            {
                // The lock is not held here, so a slow handler does not block other threads that
                // register or notify.
                observer.NotifyObserver(notification);
            }
        }

        public virtual void RemoveObserver(string notificationName, object notifyContext)
        {
            lock (syncRoot)
            {
                if (!observerMap.ContainsKey(notificationName)) return;
                IList<IObserver> observers = observerMap[notificationName];
                // The loop runs backwards so that RemoveAt never shifts an entry that has not been
                // checked yet.
                for (int i = observers.Count - 1; i >= 0; i--)
                {
                    if (observers[i].CompareNotifyContext(notifyContext))
                    {
                        observers.RemoveAt(i);
                    }
                }
                if (observers.Count == 0)
                {
                    // The empty list is dropped so that NotifyObservers finds no entry for the
                    // name.
                    observerMap.Remove(notificationName);
                }
            }
        }

        /// <summary>
        /// A name already registered is left as it is: UIManager registers a reused mediator again
        /// on every open.
        /// </summary>
        public virtual void RegisterMediator(IMediator mediator)
        {
            lock (syncRoot)
            {
                // A repeat registration returns before observers are added, so interests are never
                // registered twice and OnRegister runs once.
                if (mediatorMap.ContainsKey(mediator.MediatorName)) return;
                mediatorMap[mediator.MediatorName] = mediator;
            }
            IList<string> interests = mediator.ListNotifications();
            if (interests != null && interests.Count > 0)
            {
                // One observer serves every interest. The mediator must implement
                // INotioficationHandler, or the cast throws.
                IObserver observer = new Observer((INotioficationHandler)mediator);
                foreach (string name in interests)
                {
                    RegisterObserver(name, observer);
                }
            }
            // OnRegister runs after the observers are in place, so notifications it sends can
            // already reach this mediator.
            mediator.OnRegister();
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            lock (syncRoot)
            {
                return mediatorMap.ContainsKey(mediatorName) ? mediatorMap[mediatorName] : null;
            }
        }

        public virtual IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator = null;
            lock (syncRoot)
            {
                // An unknown name returns null without calling ListNotifications or OnRemove.
                if (!mediatorMap.ContainsKey(mediatorName)) return null;
                mediator = mediatorMap[mediatorName];
                mediatorMap.Remove(mediatorName);
            }
            IList<string> interests = mediator.ListNotifications();
            if (interests != null)
            {
                foreach (string name in interests)
                {
                    // The mediator itself is the context compared, so this removes only its own
                    // observers.
                    RemoveObserver(name, mediator);
                }
            }
            // OnRemove runs after the mediator has been unmapped and its observers removed.
            mediator.OnRemove();
            return mediator;
        }
    }
}
