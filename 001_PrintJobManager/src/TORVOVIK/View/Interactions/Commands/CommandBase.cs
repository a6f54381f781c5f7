/*
 * Base for WPF commands. CanExecute asks an optional predicate, and no predicate means always
 * executable. CanExecuteChanged forwards to CommandManager.RequerySuggested, so WPF's own requery
 * drives button state. Subclasses supply Execute.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using TORVOVIK.Model;

namespace TORVOVIK.View.Interactions.Commands
{
	public abstract class CommandBase : DisposableObject, ICommand
	{
		#region Ctors

		public CommandBase( Predicate<object> canExecute )
		{
			_canExecute = canExecute;
		}
		#endregion


		#region Event

		public event EventHandler CanExecuteChanged
		{
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		#endregion


		#region Methods

		public void RaiseCanExecuteChanged()
		{
			// Asks WPF to requery every command, not just this one.
			CommandManager.InvalidateRequerySuggested();
		}

		[DebuggerStepThrough]
		public bool CanExecute( object parameter )
		{
			return _canExecute == null ? true : _canExecute( parameter );
		}

		public abstract void Execute( object parameter );
		#endregion


		#region Necessary codes for ICommand Implementation

		private Predicate<object> _canExecute = null;

		private bool _disposed = false;

		protected override void Dispose( bool disposing )
		{
			if ( !_disposed )
			{
				if ( disposing )
				{
					// After disposal the predicate is null, so CanExecute returns true.
					_canExecute = null;
				}

				_disposed = true;
			}

			base.Dispose( disposing );
		}
		#endregion
	}
}
