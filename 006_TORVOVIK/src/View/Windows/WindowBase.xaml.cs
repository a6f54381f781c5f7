/*
 * A base window that saves and restores its own placement in Preferences under FrameAutoSaveName.
 * It also declares title-bar button properties and passes DataContext changes to the abstract
 * OnDataContextChanged. The placement is restored on SourceInitialized, when the handle exists but
 * before the window is shown, and saved on Closing unless the close was cancelled. Each step
 * raises a Preview event before the core work and SizeAndPositionLoaded or SizeAndPositionSaved
 * after it, so subclasses can store extra layout around the window frame. The placement is kept as
 * an invariant-culture string made by NativeSupports.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Interop;
using TORVOVIK.Common;
using TORVOVIK.Model;
using TORVOVIK.Utility;

namespace TORVOVIK.View.Windows
{
    public abstract class WindowBase : Window, IDisposable
    {
        /// <summary>
        /// The title-bar properties have defaults of Visible, true and NONE; nothing in this class
        /// reads them.
        /// </summary>
        public static readonly DependencyProperty MinimizeButtonVisibilityProperty =
            DependencyProperty.Register(nameof(MinimizeButtonVisibility), typeof(Visibility), typeof(WindowBase),
                new FrameworkPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty MaximizeButtonVisibilityProperty =
            DependencyProperty.Register(nameof(MaximizeButtonVisibility), typeof(Visibility), typeof(WindowBase),
                new FrameworkPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// The close button visibility property.
        /// </summary>
        public static readonly DependencyProperty CloseButtonVisibilityProperty =
            DependencyProperty.Register(nameof(CloseButtonVisibility), typeof(Visibility), typeof(WindowBase),
                new FrameworkPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ShowCaptionButtonProperty =
            DependencyProperty.Register(nameof(ShowCaptionButton), typeof(bool), typeof(WindowBase),
                new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty DisabledTitleBarButtonTypeProperty =
            DependencyProperty.Register(nameof(DisabledTitleBarButtonType), typeof(DisabledTitleBarButtoneType), typeof(WindowBase),
                new FrameworkPropertyMetadata(DisabledTitleBarButtoneType.NONE));

        /// <summary>
        /// Shared by Dispose() and the finalizer, so the cleanup runs at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// A null or empty name turns off placement saving and loading, but the Preview, Loaded and
        /// Saved events are still raised.
        /// </summary>
        public WindowBase(string frameAutoSaveName)
        {
            this.FrameAutoSaveName = frameAutoSaveName;

            this.DataContextChanged += WindowBase_DataContextChanged;
            this.SourceInitialized += OnSourceInitialized;
            this.Closing += OnClosing;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="WindowBase" /> class.
        /// </summary>
        ~WindowBase()
        {
            // With false, only the flag is set; handlers and DataContext are left alone because
            // the finalizer does not run on the window's thread.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets or sets the minimize button visibility.
        /// </summary>
        public Visibility MinimizeButtonVisibility
        {
            get => (Visibility)GetValue(MinimizeButtonVisibilityProperty);
            set => SetValue(MinimizeButtonVisibilityProperty, value);
        }

        /// <summary>
        /// Gets or sets the maximize button visibility.
        /// </summary>
        public Visibility MaximizeButtonVisibility
        {
            get => (Visibility)GetValue(MaximizeButtonVisibilityProperty);
            set => SetValue(MaximizeButtonVisibilityProperty, value);
        }

        /// <summary>
        /// Gets or sets the close button visibility.
        /// </summary>
        public Visibility CloseButtonVisibility
        {
            get => (Visibility)GetValue(CloseButtonVisibilityProperty);
            set => SetValue(CloseButtonVisibilityProperty, value);
        }

        public bool ShowCaptionButton
        {
            get => (bool)GetValue(ShowCaptionButtonProperty);
            set => SetValue(ShowCaptionButtonProperty, value);
        }

        public DisabledTitleBarButtoneType DisabledTitleBarButtonType
        {
            get => (DisabledTitleBarButtoneType)GetValue(DisabledTitleBarButtonTypeProperty);
            set => SetValue(DisabledTitleBarButtonTypeProperty, value);
        }

        /// <summary>
        /// Gets or sets the frame auto save name.
        /// </summary>
        public string FrameAutoSaveName { get; set; }

        /// <summary>
        /// <see cref="Window.DataContext"/> が変更されたときに呼ばれます。
        /// </summary>
        protected abstract void OnDataContextChanged();

        /// <summary>
        /// サイズと位置がロードされた場合に発生するイベント
        /// </summary>
        protected event EventHandler SizeAndPositionLoaded;

        /// <summary>
        /// プレビューのサイズと位置がロードされる場合に発生するイベント
        /// </summary>
        protected event EventHandler PreviewSizeAndPositionLoad;

        /// <summary>
        /// サイズと位置が保存された場合に発生するイベント
        /// </summary>
        protected event EventHandler SizeAndPositionSaved;

        /// <summary>
        /// プレビューのサイズと位置が保存される場合に発生するイベント
        /// </summary>
        protected event EventHandler PreviewSizeAndPositionSave;

        private void WindowBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.OnDataContextChanged();
        }

        /// <summary>
        /// Dispose resource.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose resource.
        /// </summary>
        /// <param name="disposing">flag.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Clearing DataContext while the handler is still attached lets the subclass
                    // see one last change to null.
                    this.DataContext = null;
                    this.DataContextChanged -= WindowBase_DataContextChanged;
                    this.SourceInitialized -= OnSourceInitialized;
                    this.Closing -= OnClosing;
                }

                this._disposed = true;
            }
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            this.LoadWindowFrame();
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // If the close has already been cancelled, the placement is not saved.
            if (e.Cancel)
            {
                return;
            }

            this.SaveWindowFrame();
        }

        private void LoadWindowFrame()
        {
            Action action;

            action = new Action(() =>
            {
                if (string.IsNullOrEmpty(this.FrameAutoSaveName))
                {
                    return;
                }

                // Stays at normal when no valid string is stored, and the window then keeps its
                // XAML size.
                var showCmd = NativeMethods.SW.SW_SHOWNORMAL;
                var strWindowPlacement = Preferences.GetStringValue(this.FrameAutoSaveName);
                NativeMethods.WINDOWPLACEMENT windowPlacement;

                if (NativeSupports.TryParse(strWindowPlacement, out windowPlacement, CultureInfo.InvariantCulture))
                {
                    showCmd = (NativeMethods.SW)windowPlacement.showCmd;
                    var hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

                    // A saved minimized or maximized state is applied as normal so that the stored
                    // normal rectangle is used. Maximized is applied again at the end, while
                    // minimized opens as a normal window.
                    if (windowPlacement.showCmd == (int)NativeMethods.SW.SW_SHOWMINIMIZED ||
                        windowPlacement.showCmd == (int)NativeMethods.SW.SW_SHOWMAXIMIZED)
                    {
                        windowPlacement.showCmd = (int)NativeMethods.SW.SW_SHOWNORMAL;
                    }

                    NativeMethods.SetWindowPlacement(hWnd, ref windowPlacement);
                }

                bool needInitializeLocation = false;

                // The checks use the primary work area and the virtual screen size. For example,
                // Top = -40 with WorkArea.Top = 0 moves the window to the top-left of the work
                // area.
                if (this.Top < SystemParameters.WorkArea.Top ||
                    this.Top >= SystemParameters.VirtualScreenHeight)
                {
                    needInitializeLocation = true;
                }

                if (this.Left + Width < SystemParameters.WorkArea.Left ||
                    this.Left >= SystemParameters.VirtualScreenWidth)
                {
                    needInitializeLocation = true;
                }

                if (needInitializeLocation)
                {
                    this.Top = SystemParameters.WorkArea.Top;
                    this.Left = SystemParameters.WorkArea.Left;
                }

                // ディスプレイよりウインドウが大きい場合復元前の大きさ情報、おかしいので再指定
                this.Width = Math.Max(Math.Min(Width, SystemParameters.WorkArea.Width), this.MinWidth);
                // For example, a stored Width of 2500 with a 1920 work area and MinWidth 800
                // becomes 1920; if MinWidth is larger than the work area, MinWidth wins.
                this.Height = Math.Max(Math.Min(Height, SystemParameters.WorkArea.Height), this.MinHeight);

                // showCmd holds the stored command, not the normal one written before
                // SetWindowPlacement.
                if (showCmd == NativeMethods.SW.SW_SHOWMAXIMIZED)
                {
                    this.WindowState = WindowState.Maximized;
                }
            });

            // プレビューのサイズと位置ロードのイベントを発生します。
            this.PreviewSizeAndPositionLoad?.Invoke(this, new EventArgs());

            // The action runs at once, between the two events, so SizeAndPositionLoaded handlers
            // see the restored frame.
            action();

            // 各ウィンドウでのサイズと位置ロードのイベントを発生します。
            this.SizeAndPositionLoaded?.Invoke(this, new EventArgs());
        }

        private void SaveWindowFrame()
        {
            Action action;

            action = new Action(() =>
            {
                if (string.IsNullOrEmpty(this.FrameAutoSaveName))
                {
                    return;
                }

                var hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
                NativeMethods.WINDOWPLACEMENT windowPlacement;
                // The Win32 placement holds the restored rectangle even while the window is
                // maximized, so the normal size survives the next start.
                NativeMethods.GetWindowPlacement(hWnd, out windowPlacement);
                var strWindowPlacement = NativeSupports.ToString(windowPlacement, CultureInfo.InvariantCulture);
                Preferences.SetValue(this.FrameAutoSaveName, strWindowPlacement);
            });

            // プレビューのサイズと位置セーブのイベントを発生します。
            this.PreviewSizeAndPositionSave?.Invoke(this, new EventArgs());

            // Saving runs before SizeAndPositionSaved, so subclasses store their extra layout
            // after the frame.
            action();

            // 各ウィンドウでのサイズと位置セーブのイベントを発生します。
            this.SizeAndPositionSaved?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// <see cref="System.Windows.Window.ShowDialog" /> またはプロパティ <see cref="System.Windows.Window.Visibility" /> を Visible に設定することによってウィンドウが閉じられた後に発生します。
        /// </summary>
        /// <param name="e">イベントのデータ。</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // DataContextChanged stays subscribed until Dispose.
            this.SourceInitialized -= OnSourceInitialized;
            this.Closing -= OnClosing;
        }
    }
}
