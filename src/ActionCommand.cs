using System;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// Runs the given action with the command parameter; always executable.
    /// </summary>
    public sealed class ActionCommand : ICommand
    {
        private readonly Action<object> action;

        public ActionCommand(Action<object> action)
        {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => this.action(parameter);
    }
}
