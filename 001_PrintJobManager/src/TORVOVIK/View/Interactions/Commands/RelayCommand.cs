/*
 * Relay command carrying optional display text; each constructor forwards its action, predicate
 * and gestures to RelayCommandBase.
 */
using System;
using System.Windows;
using System.Windows.Input;


namespace TORVOVIK.View.Interactions.Commands
{
	public class RelayCommand : RelayCommandBase
	{
		/// <summary>
		/// Stays null for the two constructors without a text argument.
		/// </summary>
		public string Text { get; private set; } = null;

		public RelayCommand( Action<object> execute ) : base( execute ) { }
		public RelayCommand( Action<object> execute, Predicate<object> canExecute ) : base( execute, canExecute ) { }
		public RelayCommand( string text, Action<object> execute ) : base( execute ) { Text = text; }
		public RelayCommand( string text, Action<object> execute, Predicate<object> canExecute ) : base( execute, canExecute ) { Text = text; }
		public RelayCommand( string text, Action<object> execute, InputGestureCollection gestures ) : base( execute, gestures ) { Text = text; }
		public RelayCommand( string text, Action<object> execute, Predicate<object> canExecute, InputGestureCollection gestures ) : base( execute, canExecute, gestures ) { Text = text; }
	}
}
