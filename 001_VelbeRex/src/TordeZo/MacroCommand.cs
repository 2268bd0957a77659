/*
 * Runs a set of commands in order for one notification. A subclass adds command types in
 * InitializeMacroCommand, which the constructor calls, and Execute creates each one and passes it
 * the same notification.
 */
using System;
using System.Collections.Generic;
using CALVEBEX;

namespace TordeZo
{
    public class MacroCommand : Notifier, ICommand
    {
        private IList<Type> _subCommands;

        public MacroCommand()
            : base()
        {
            _subCommands = new List<Type>();
            InitializeMacroCommand();
        }

        public virtual void Execute(INotification notification)
        {
            while (_subCommands.Count > 0)
            {
                var commandType = _subCommands[0];
                object command = Activator.CreateInstance(commandType);
                ((ICommand)command).Execute(notification);

                // Entries are removed as they run, so a second Execute finds nothing to do.
                _subCommands.RemoveAt(0);
            }
        }

        protected virtual void InitializeMacroCommand() { }

        protected void AddSubCommand(Type commandType)
        {
            _subCommands.Add(commandType);
        }
    }
}
