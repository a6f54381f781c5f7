namespace TORVOVIK.View.Interactions.Commands
{
  using System;
  using System.Windows.Input;

  /// <summary>
  /// Implementation of the RelayCommand pattern.
  /// </summary>
  public class RelayCommand : RelayCommandBase
  {
    #region Constructors

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="execute">The method to be executed.</param>
    public RelayCommand( Action<object> execute )
      : base( execute )
    {
    }

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="execute">The method to be executed.</param>
    /// <param name="canExecute">The command can be executed test.</param>
    public RelayCommand( Action<object> execute, Predicate<object> canExecute )
      : base( execute, canExecute )
    {
    }

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="text">The command label text.</param>
    /// <param name="execute">The method to be executed.</param>
    public RelayCommand( string text, Action<object> execute )
      : base( execute )
    {
      // Text is set only through the constructors, so a label cannot change after construction and
      // bindings to it never need change notification.
      this.Text = text;
    }

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="text">The command label text.</param>
    /// <param name="execute">The method to be executed.</param>
    /// <param name="canExecute">The command can be executed test.</param>
    public RelayCommand( string text, Action<object> execute, Predicate<object> canExecute )
      : base( execute, canExecute )
    {
      this.Text = text;
    }

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="text">The command label text.</param>
    /// <param name="execute">The method to be executed.</param>
    /// <param name="gestures">The input gestures to associate with this command.</param>
    public RelayCommand(string text, Action<object> execute, InputGestureCollection gestures)
     : base(execute, gestures)
    {
      // The gestures are passed through to the base class, which copies them into its own
      // collection.
      this.Text = text;
    }

    /// <summary>
    /// Creates a new command.
    /// </summary>
    /// <param name="text">The command label text.</param>
    /// <param name="execute">The method to be executed.</param>
    /// <param name="canExecute">The command can be executed test.</param>
    /// <param name="gestures">The input gestures to associate with this command.</param>
    public RelayCommand(string text, Action<object> execute, Predicate<object> canExecute, InputGestureCollection gestures)
      : base(execute, canExecute, gestures)
    {
      // A null text is accepted and simply leaves the label empty for binding.
      this.Text = text;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets/sets the label text for WPF data binding.
    /// </summary>
    public string Text { get; private set; }

    #endregion
  }
}
