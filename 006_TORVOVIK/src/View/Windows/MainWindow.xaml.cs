/*
 * Adds the behaviour behind the main window's layout: crash handling, custom title bar commands,
 * switching between the basic and colour settings panels, tracking splitter drags, and keeping the
 * right panel's width between sessions. Two error paths, the AppDomain handler attached in the
 * constructor and the dispatcher handler attached on Loaded, both end in a message box followed by
 * shutdown. _isExitApplication, guarded by _asyncLockObject, makes only the first error show
 * anything. The base class raises SizeAndPositionLoaded and SizeAndPositionSaved around its
 * placement restore and save, and the handlers here store RightAreaColumn's width under
 * "MainWindowRightAreaWidth".
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using TORVOVIK.Common;
using TORVOVIK.Model;
using TORVOVIK.Utility;
using TORVOVIK.View.CustomControls;
using TORVOVIK.View.CustomControls.CustomTitle;
using TORVOVIK.View.UserControls;
using TORVOVIK.View.Windows.Dialog;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.Windows
{
    public partial class MainWindow : WindowBase, ICustomTitleWindow
    {
        /// <summary>
        /// Set after the first Dispose(bool) call, so the view model is disposed and the handlers
        /// removed at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Guards _isExitApplication, because AppDomain.UnhandledException can be raised on any
        /// thread while the dispatcher handler runs on the UI thread.
        /// </summary>
        private readonly object _asyncLockObject = new object();

        /// <summary>
        /// Defaults to false; it is true only between DragStarted and DragCompleted of the
        /// splitter, and only for drags that begin after the window has loaded.
        /// </summary>
        public static readonly DependencyProperty IsSplitterDraggingProperty =
            DependencyProperty.Register(nameof(IsSplitterDragging), typeof(bool), typeof(MainWindow),
                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Created in the constructor, hooked to the window handle in OnSourceInitialized, and
        /// removed in Window_Closed.
        /// </summary>
        internal CustomTitleBar _customTitleBar;
        /// <summary>
        /// Once true, both error paths return at once, so a burst of errors shows a single message
        /// and requests shutdown only once.
        /// </summary>
        private bool _isExitApplication;

        /// <summary>
        /// Set from DataContext and null when the context is not a MainWindowViewModel;
        /// Dispose(true) disposes it.
        /// </summary>
        private MainWindowViewModel _mainWindowViewModel;

        /// <summary>
        /// Gets or sets a value indicating whether splitter dragging.
        /// </summary>
        public bool IsSplitterDragging
        {
            get => (bool)GetValue(IsSplitterDraggingProperty);
            set => SetValue(IsSplitterDraggingProperty, value);
        }

        /// <summary>
        /// frameAutoSaveName goes to the base class as the preferences key for the window
        /// placement.
        /// </summary>
        public MainWindow(Stopwatch stopwatch, string frameAutoSaveName) : base(frameAutoSaveName)
        {
            // Subscribed before InitializeComponent, so the AppDomain handler is already in place
            // while the XAML loads.
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;

            this.InitializeComponent();

            // The base class raises these from its SourceInitialized handler, which runs later
            // than this constructor, so subscribing here is early enough.
            this.SizeAndPositionLoaded += OnSizeAndPositionLoaded;
            this.SizeAndPositionSaved += OnSizeAndPositionSaved;

            // The title bar must exist before the commands are bound, because the bound handlers
            // act on this window.
            _customTitleBar = new CustomTitleBar();
            this.BindingCommandsForCustomTitleBar();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This condition statement must be called after InitializeComponent().
            if (Application.Current != null)
            {
                // Application.Current is null when the window runs without a WPF Application; in
                // that case only the AppDomain handler is active.
                Application.Current.DispatcherUnhandledException += DispatcherUnhandledException;
            }
        }

        private void DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled stops WPF's default crash, and the code below then
            // shuts the application down itself. If shutdown is already under way, the exception
            // is simply swallowed.
            e.Handled = true;

            // InsufficientMemoryExceptionなどの場合、OutOfMemoryExceptionがInnerExceptionにセットされている場合があるのでその場合も含める
            if (e.Exception is InsufficientMemoryException ||
                e.Exception.InnerException is InsufficientMemoryException ||
                e.Exception is OutOfMemoryException ||
                e.Exception.InnerException is OutOfMemoryException)
            {
                // Uses the same lock and flag as ExitApplication, so a memory error and a generic
                // error arriving together show only one message.
                lock (_asyncLockObject)
                {
                    if (_isExitApplication)
                    {
                        return;
                    }

                    _isExitApplication = true;
                }

                var errorMessage = ResourceManager.GetString("IDS_MESSAGE_ERR_MEMORY");
                errorMessage += Environment.NewLine + ResourceManager.GetString("IDS_MESSAGE_ERR_EXIT_GALNENIA");
                var caption = ResourceManager.GetString("IDS_MAIN_APPNAME");

                Action action = new Action(() =>
                {
                    MessageBox.Show(errorMessage, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                });

                // Invoke blocks until the user closes the message box, so shutdown is requested
                // only after that.
                this.Dispatcher.Invoke(action);

                if (Application.Current != null)
                {
                    // Send priority puts the shutdown ahead of other pending dispatcher work.
                    Application.Current.Dispatcher.BeginInvokeShutdown(DispatcherPriority.Send);
                }
            }
            else
            {
                this.ExitApplication();
            }
        }

        /// <summary>
        /// This can run on a worker thread; ExitApplication marshals the message box to this
        /// window's dispatcher.
        /// </summary>
        private void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            this.ExitApplication();
        }

        private void ExitApplication()
        {
            lock (_asyncLockObject)
            {
                if (_isExitApplication)
                {
                    return;
                }

                _isExitApplication = true;
            }

            var errorMessage = ResourceManager.GetString("IDS_MESSAGE_ERR_ERROR_OCCURRED");
            errorMessage += Environment.NewLine + ResourceManager.GetString("IDS_MESSAGE_ERR_EXIT_GALNENIA");
            var caption = ResourceManager.GetString("IDS_MAIN_APPNAME");

            Action action = new Action(() =>
            {
                MessageBox.Show(errorMessage, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            });

            this.Dispatcher.Invoke(action);

            if (Application.Current != null)
            {
                Application.Current.Dispatcher.BeginInvokeShutdown(DispatcherPriority.Send);
            }
        }

        /// <summary>
        /// Replacing the DataContext does not dispose the previous view model; only Dispose(true)
        /// disposes the one cached at that moment.
        /// </summary>
        protected override void OnDataContextChanged()
        {
            var dc = this.DataContext as MainWindowViewModel;

            if (!ReferenceEquals(_mainWindowViewModel, dc))
            {
                _mainWindowViewModel = dc;
            }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            this.OutputTime();
        }

        private void OutputTime()
        {
        }

        /// <summary>
        /// base.Dispose is always called, even on a repeat call; it keeps its own flag and clears
        /// DataContext, which runs OnDataContextChanged one last time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    _mainWindowViewModel?.Dispose();
                    _mainWindowViewModel = null;

                    this.SizeAndPositionLoaded -= OnSizeAndPositionLoaded;
                    this.SizeAndPositionSaved -= OnSizeAndPositionSaved;
                }

                this._disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Drags that start before the window has loaded leave IsSplitterDragging unchanged.
        /// </summary>
        private void OnGridSplitterDragStarted(object sender, DragStartedEventArgs e)
        {
            if (!this.IsLoaded)
            {
                return;
            }

            this.IsSplitterDragging = true;
        }

        private void OnGridSplitterDragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (!this.IsLoaded)
            {
                return;
            }

            this.IsSplitterDragging = false;
        }

        /// <summary>
        /// ウインドウの作成と表示が完了する前に発生するイベントです。基になるオブジェクトのハンドルを取得できます。
        /// </summary>
        /// <param name="e">イベントのデータ。</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, which makes WindowBase restore the placement
            // and then raise SizeAndPositionLoaded. The title bar hook is added after that, once
            // the handle exists.
            base.OnSourceInitialized(e);

            _customTitleBar.AddHook(this);
        }

        /// <summary>
        /// Closing, which saves the width, always comes before Closed, so removing the handlers
        /// here loses nothing.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            _customTitleBar.RemoveWindow(this);

            this.SizeAndPositionLoaded -= OnSizeAndPositionLoaded;
            this.SizeAndPositionSaved -= OnSizeAndPositionSaved;
        }

        public void CloseCustomWindow(object source, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles the state: a maximized window returns to normal, and any other state, minimized
        /// included, becomes maximized.
        /// </summary>
        public void SizeStateChangedCustomWindow(object source, ExecutedRoutedEventArgs e)
        {
            if (WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        public void MinimizeCustomWindow(object source, ExecutedRoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// canHandler is optional and defaults to null.
        /// </summary>
        private void AddCommandBinding(ICommand command, ExecutedRoutedEventHandler execHandler,
            CanExecuteRoutedEventHandler canHandler = null)
        {
            this.CommandBindings.Add(new CommandBinding(command, execHandler, canHandler));
        }

        private void BindingCommandsForCustomTitleBar()
        {
            this.AddCommandBinding(ApplicationCommands.Close, this.CloseCustomWindow);
            this.AddCommandBinding(WindowCommands.MaximizeCommand, this.SizeStateChangedCustomWindow);
            this.AddCommandBinding(WindowCommands.MinimizeCommand, this.MinimizeCustomWindow);
        }

        private void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var tab = sender as System.Windows.Controls.TabControl;

            // SelectionChanged can fire while the XAML is still loading, before the panels
            // declared after the TabControl are assigned.
            if (tab == null || BasicPanel == null)
            {
                return;
            }

            // Index 0 shows the basic panel and index 1 the colour panel. Any other value, such as
            // -1 when nothing is selected, falls back to the basic panel.
            switch (tab.SelectedIndex)
            {
                case 0:
                    BasicPanel.Visibility = Visibility.Visible;
                    ColorPanel.Visibility = Visibility.Collapsed;
                    break;
                case 1:
                    BasicPanel.Visibility = Visibility.Collapsed;
                    ColorPanel.Visibility = Visibility.Visible;
                    break;

                default:
                    BasicPanel.Visibility = Visibility.Visible;
                    ColorPanel.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// The thumbnail area view model updates each item's IsSelected from the change.
        /// </summary>
        private void ListBoxImageThumbnail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _mainWindowViewModel?.ThumbnailArea?.SelectionChanged(sender, e);
        }

        private void ComboBoxPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _mainWindowViewModel?.PrinterSelectionChanged();
        }

        /// <summary>The chosen favorite's settings are applied to the areas.</summary>
        private void ComboBoxFavorite_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _mainWindowViewModel?.FavoriteSelectChanged();
        }

        private void VersionInfoWindwoOpen_Click(object send, System.Windows.RoutedEventArgs e)
        {
            AboutDialogWindow window = new AboutDialogWindow();

            // Setting Owner makes the dialog's CenterOwner startup place it over this window.
            window.Owner = this;
            window.ShowDialog();
        }

        private void OnSizeAndPositionSaved(object sender, System.EventArgs e)
        {
            // Width.Value is the column's current pixel width after any splitter drags, for
            // example 410 after widening it from 320.
            Preferences.SetValue("MainWindowRightAreaWidth", RightAreaColumn.Width.Value);
        }

        private void OnSizeAndPositionLoaded(object sender, System.EventArgs e)
        {
            double savedWidth = Preferences.GetDoubleValue("MainWindowRightAreaWidth");

            // A stored value of zero or below leaves the XAML width of 320 in place.
            if (savedWidth > 0)
            {
                RightAreaColumn.Width = new GridLength(savedWidth);
            }
        }
    }
}
