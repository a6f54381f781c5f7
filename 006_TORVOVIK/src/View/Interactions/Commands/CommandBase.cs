/*
 * Base for WPF commands: subclasses supply Execute, while this class answers CanExecute from an
 * optional predicate and forwards CanExecuteChanged subscriptions to
 * CommandManager.RequerySuggested, so the UI requeries all such commands together.
 */
using TORVOVIK.Model;
using System;
using System.Windows.Input;

namespace TORVOVIK.View.Interactions.Commands
{
    public abstract class CommandBase : DisposableObject, ICommand
    {
        private bool _disposed = false;
        private Predicate<object> _canExecute;

        #region constructor
        public CommandBase(Predicate<object> canExecute)
        {
            _canExecute = canExecute;
        }
        #endregion

        #region ICommand Member

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Invalidating asks CommandManager to raise RequerySuggested, which re-runs CanExecute on
        /// every bound command, not only this one.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is always enabled; because disposal clears the
            // predicate, a disposed command also returns true here.
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public abstract void Execute(object parameter);
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _canExecute = null;
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
