/*
 * Runs a stored action on Execute. The constructors chain so that every path passes through the
 * action-and-predicate constructor, which rejects a null action. The gesture constructors also
 * copy the gestures into InputGestures. Dispose drops the action, so a disposed command does
 * nothing when executed.
 */
using System;
using System.Windows.Input;


namespace TORVOVIK.View.Interactions.Commands
{
	public abstract class RelayCommandBase : CommandBase
	{
		#region Properties

		public InputGestureCollection InputGestures { get; private set; } = null;

		#endregion


		#region Ctors

		/// <summary>
		/// The default predicate always returns true, so the command is always enabled.
		/// </summary>
		protected RelayCommandBase( Action<object> execute ) : this( execute, new Predicate<object>( param => true ) ) { }
		protected RelayCommandBase( Action<object> execute, Predicate<object> canExecute ) : base( canExecute )
		{
			if ( execute == null )
				throw new ArgumentNullException( "execute" );

			_execute = execute;
		}
		protected RelayCommandBase( Action<object> execute, InputGestureCollection gestures ) : this( execute, new Predicate<object>( param => true ), gestures ) { }
		protected RelayCommandBase( Action<object> execute, Predicate<object> canExecute, InputGestureCollection gestures ) : this( execute, canExecute )
		{
			// Copies the given gestures into a new collection; constructors without gestures leave
			// this null.
			InputGestures = new InputGestureCollection( gestures );
		}
		#endregion


		#region Methods

		public override void Execute( object parameter )
		{
			// The null check covers the action being cleared by Dispose.
			_execute?.Invoke( parameter );
		}
		#endregion


		#region Necessary codes for ICommand Implementation

		private Action<object> _execute = null;

		private bool _disposed = false;

		protected override void Dispose( bool disposing )
		{
			if ( !_disposed )
			{
				if ( disposing )
				{
					_execute = null;
				}

				_disposed = true;
			}

			base.Dispose( disposing );
		}
		#endregion
	}
}
