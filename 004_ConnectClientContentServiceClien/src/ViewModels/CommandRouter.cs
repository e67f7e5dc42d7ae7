/*
 * Wraps delegates as a WPF ICommand and routes any exception thrown by the can-execute or execute
 * delegate to an optional handler. When a handler is given, failures are logged or absorbed there
 * instead of escaping into WPF binding or input code. NamedCommandRouter adds a read-only name
 * that is fixed at construction.
 */
using System;
using System.Windows.Input; 

namespace Connect.Client.ContentServiceClient.ViewModels
{
    class CommandRouter : ICommand
    {
        private Predicate<object> _canExecute;
        private Action<object> _execute;
        private Action<Exception> _exceptionHandler;

        internal CommandRouter(Predicate<object> canExecute, Action<object> execute, Action<Exception> exceptionHandler)
        {
            this._canExecute = canExecute;
            this._execute = execute;
            this._exceptionHandler = exceptionHandler;
        }

        public bool CanExecute(object parameter)
        {
            try
            {
                // The predicate runs on every requery, so it should stay cheap.
                return _canExecute(parameter);
            }
            catch (Exception ex)
            {
                if (_exceptionHandler != null)
                {
                    _exceptionHandler(ex);
                    // A failing predicate disables the command rather than leaving it enabled.
                    return false;
                }
                else
                {
                    // With no handler, the original exception propagates with its stack trace
                    // intact.
                    throw;
                }
            }
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscribers go straight onto WPF's global requery event, so this class never raises
            // the event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            try
            {
                _execute(parameter);
            }
            catch (Exception ex)
            {
                if (_exceptionHandler != null)
                {
                    // A handled exception is swallowed, and Execute returns normally to its
                    // caller.
                    _exceptionHandler(ex);
                }
                else
                {
                    throw;
                }
            }
        }
    }

    class NamedCommandRouter : CommandRouter
    {
        internal NamedCommandRouter(Predicate<object> canExecute, Action<object> execute, Action<Exception> exceptionHandler, string name) : base(canExecute, execute, exceptionHandler)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
