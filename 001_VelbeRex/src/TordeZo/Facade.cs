/*
 * Gives one entry point that forwards commands to the controller, proxies to the model, and
 * mediators and notifications to the view. The static Instance is created lazily, with
 * double-checked locking over a volatile field. The constructor sets that field and then wires the
 * three cores in the order model, controller, view. Each Initialize hook keeps a core that is
 * already set. All the SendNotification overloads end in NotifyObservers, which hands the view a
 * Notification built from the name, body and target.
 */
using System;
using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// The facade over the model, controller and view singletons.
    /// </summary>
    public class Facade : IFacade
    {
        protected IController controller;
        protected IModel model;
        protected IView view;

        /// <summary>
        /// Volatile so that a thread reading it outside the lock sees a fully stored reference.
        /// </summary>
        protected static volatile IFacade instance;

        protected static readonly object StaticSyncRoot = new object();

        /// <summary>
        /// The instance is stored before the Initialize hooks run, so a subclass's hooks can already
        /// reach it through Facade.Instance.
        /// </summary>
        public Facade()
        {
            instance = this;
            InitializeFacade();
        }

        public static IFacade Instance
        {
            get
            {
                // The first check avoids taking the lock once the instance exists. The second
                // check, inside the lock, stops two threads that both saw null from each creating
                // a facade.
                if (instance == null)
                {
                    lock (StaticSyncRoot)
                    {
                        if (instance == null)
                        {
                            // The result is not assigned here because the constructor stores
                            // itself in instance.
                            new Facade();
                        }
                    }
                }
                return instance;
            }
        }

        protected virtual void InitializeFacade()
        {
            // Runs in the order model, controller, view. Overriding this hook changes that order
            // or skips a step.
            InitializeModel();
            InitializeController();
            InitializeView();
        }

        protected virtual void InitializeController()
        {
            // A controller that was already set, for example by an override that sets it before
            // calling this, is kept instead of the singleton.
            if (controller != null) return;
            controller = Controller.Instance;
        }

        protected virtual void InitializeModel()
        {
            if (model != null) return;
            model = Model.Instance;
        }

        protected virtual void InitializeView()
        {
            if (view != null) return;
            view = View.Instance;
        }

        public virtual void RegisterCommand(string notificationName, Type commandType)
        {
            controller.RegisterCommand(notificationName, commandType);
        }

        public virtual void RegisterProxy(IProxy proxy)
        {
            model.RegisterProxy(proxy);
        }

        public virtual IProxy RetrieveProxy(string proxyName)
        {
            return model.RetrieveProxy(proxyName);
        }

        public virtual void RegisterMediator(IMediator mediator)
        {
            view.RegisterMediator(mediator);
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            return view.RetrieveMediator(mediatorName);
        }

        public virtual IMediator RemoveMediator(string mediatorName)
        {
            return view.RemoveMediator(mediatorName);
        }

        public virtual void NotifyObservers(INotification notification)
        {
            view.NotifyObservers(notification);
        }

        public virtual void SendNotification(string notificationName)
        {
            // Passes null for both the body and the target.
            SendNotification(notificationName, null, null);
        }

        public virtual void SendNotification(string notificationName, object body)
        {
            SendNotification(notificationName, body, null);
        }

        public virtual void SendNotification(string notificationName, object body, object target)
        {
            // Each send creates a new Notification, and the view dispatches it to the observers it
            // holds for that name.
            NotifyObservers(new Notification(notificationName, body, target));
        }
    }
}
