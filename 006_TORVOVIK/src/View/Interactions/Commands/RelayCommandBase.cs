namespace TORVOVIK.View.Interactions.Commands
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// RelayCommandBase.
    /// </summary>
    public abstract class RelayCommandBase : CommandBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommandBase"/> class.
        /// </summary>
        /// <param name="execute">Comman execute target functions.</param>
        protected RelayCommandBase(Action<object> execute)
            : this(execute, param => true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommandBase"/> class.
        /// </summary>
        /// <param name="execute">Comman execute target functions.</param>
        /// <param name="canExecute">Comman can be execute.</param>
        protected RelayCommandBase(Action<object> execute, Predicate<object> canExecute)
            : base(canExecute)
        {
            // Checked here rather than at Execute time, so a command with no action fails at
            // construction instead of silently doing nothing.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this._execute = execute;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommandBase"/> class.
        /// </summary>
        /// <param name="execute">Comman execute target functions.</param>
        protected RelayCommandBase(Action<object> execute, InputGestureCollection gestures)
            : this(execute, param => true, gestures)
        {
        }

        /// <summary>
        /// This overload chains through the two-argument constructor, so the null check on execute
        /// still applies before gestures are copied.
        /// </summary>
        protected RelayCommandBase(Action<object> execute, Predicate<object> canExecute, InputGestureCollection gestures)
            : this(execute, canExecute)
        {
            // The collection is copied, so later changes to the caller's gestures do not affect
            // this command. InputGestures stays null when a constructor without gestures was used.
            this.InputGestures = new InputGestureCollection(gestures);
        }

        #endregion

        #region Methods

        /// <summary>
        /// コマンドを実行
        /// </summary>
        /// <param name="parameter">コマンド実行パラメータ</param>
        public override void Execute(object parameter)
        {
            // After Dispose the delegate is null, so Execute becomes a no-op rather than throwing.
            this._execute?.Invoke(parameter);
        }

        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Dropping the delegate releases whatever object it captured, such as a view
                    // model.
                    this._execute = null;
                }

                this._disposed = true;
            }

            // Base disposal runs on every call, even when this class was already disposed.
            base.Dispose(disposing);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Dispose flag.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Execute target function
        /// </summary>
        private Action<object> _execute;

        #endregion

        public InputGestureCollection InputGestures { get; private set; }
    }
}
