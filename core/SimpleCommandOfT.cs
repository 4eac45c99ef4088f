using System;
using System.Windows.Input;

namespace Dalrovio.Core
{
    /// <summary>
    /// Command that runs an action on its parameter. A null canExecute means the command can
    /// always run.
    /// </summary>
    public class SimpleCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public SimpleCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // WPF raises RequerySuggested when input may have changed what can run.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
