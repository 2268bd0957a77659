using System;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// Controller
    /// </summary>
    class Controller : IController, INotioficationHandler
    {
        /// <summary>
        /// _view
        /// </summary>
        protected IView view;
        /// <summary>
        /// _commandMap
        /// </summary>
        protected IDictionary<string, Type> commandMap;
        /// <summary>
        /// _instance
        /// </summary>
        protected static volatile IController instance;
        /// <summary>
        /// Locked object for thread-safety while instantiating
        /// </summary>        
        protected static readonly object StaticSyncRoot = new object();

        /// <summary>
        /// controller锁
        /// </summary>
        protected readonly object syncRoot = new object();

        /// <summary>
        /// 构造方法
        /// </summary>
        protected Controller()
        {
            commandMap = new Dictionary<string, Type>();
            InitializeController();
        }

        /// <summary>
        /// Handle Controller scope for specific note.
        /// </summary>
        /// <param name="note"></param>
        public virtual void HandleNotification(INotification note)
        {
            // The lock covers only the type lookup. The command runs after the lock is released,
            // and names with no registered command are ignored.
            Type commandType = null;

            lock (syncRoot)
            {
                if (!commandMap.ContainsKey(note.name))
                {
                    return;
                }
                commandType = commandMap[note.name];
            }

            // A fresh instance is made for each notification. The type needs a public
            // parameterless constructor and must implement ICommand.
            object commandInstance = Activator.CreateInstance(commandType);
            ((ICommand)commandInstance).Execute(note);
        }

        /// <summary>
        /// Register a particular ICommand implementation as the handler for a
        /// particular INotification.
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="commandType"></param>
        public virtual void RegisterCommand(string notificationName, Type commandType)
        {
            lock (syncRoot)
            {
                // Only the first registration of a name adds an observer. Later ones replace the
                // type, so one notification never runs two commands.
                if (!commandMap.ContainsKey(notificationName))
                {
                    view.RegisterObserver(notificationName, new Observer(this));
                }
                commandMap[notificationName] = commandType;
            }
        }
        /// <summary>
        /// Check if a Command is registered for a given Notification
        /// </summary>
        /// <param name="notificationName"></param>
        /// <returns></returns>
        public virtual bool HasCommand(string notificationName)
        {
            lock (syncRoot)
            {
                return commandMap.ContainsKey(notificationName);
            }
        }

        /// <summary>
        /// 删除Command
        /// </summary>
        /// <param name="notificationName"></param>
        public virtual void RemoveCommand(string notificationName)
        {
            lock (syncRoot)
            {
                // if the Command is registered...
                if (commandMap.ContainsKey(notificationName))
                {
                    // remove the observer
                    view.RemoveObserver(notificationName, this);
                    // remove the command
                    commandMap.Remove(notificationName);
                }
            }
        }

        /// <summary>
        /// This IController implementation is a Singleton, so you should not call this
        /// constructor directly, but instead call the static Singleton method
        /// </summary>
        public static IController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (StaticSyncRoot)
                    {
                        if (instance == null) instance = new Controller();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Initialize the Singleton Controller instance.
        /// </summary>
        protected virtual void InitializeController()
        {
            // Runs from the constructor, so View.Instance is created before the controller
            // finishes construction.
            view = View.Instance;
        }
    }
}
