/*
 * Hooks a WPF window's Win32 message stream so that a window with WindowStyle.None maximizes onto
 * the work area of the monitor it is on, and can optionally ignore double-clicks on the non-client
 * area. The constructor reads the screen DPI once and keeps ratios to 96 DPI. AddHook must run
 * after the window has an HwndSource, for example after SourceInitialized; otherwise the cast
 * yields null and the hook call throws. WndProc sends WM_GETMINMAXINFO to OnGetMinMaxInfo, which
 * writes the monitor work area into MINMAXINFO and caches it in _configurableMaxRect.
 * Window_StateChanged later uses that cached rect to cap MaxWidth/MaxHeight or to lift the cap.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using TORVOVIK.Utility;

namespace TORVOVIK.View.CustomControls.CustomTitle
{
    /// <summary>
    /// <para>Custom TitleBar Behaviors.</para>
    /// </summary>
    internal class CustomTitleBar
    {
        #region Implement
        public CustomTitleBar()
        {
            int dpiX, dpiY;
            // GetDC with a null window gives the screen DC, and LogPixelsX/LogPixelsY are the
            // GetDeviceCaps indices for logical pixels per inch.
            var hdc = NativeMethods.GetDC(IntPtr.Zero);
            dpiX = NativeMethods.GetDeviceCaps(hdc, LogPixelsX);
            dpiY = NativeMethods.GetDeviceCaps(hdc, LogPixelsY);
            // The screen DC from GetDC must be handed back once the two reads are done.
            ReleaseDC(IntPtr.Zero, hdc);
            // The ratio converts physical pixels to WPF device-independent units. At 144 DPI it is
            // 96/144 ≈ 0.667, so 1440 px becomes 960. It is read only here, at construction.
            this._dpiRatioX = 96f / dpiX;
            this._dpiRatioY = 96f / dpiY;
        }

        /// <summary>
        /// Stores the window and attaches WndProc. StateChanged is subscribed only if the style is
        /// None at the moment of the call.
        /// </summary>
        public void AddHook(Window window)
        {
            this._window = window;
            this._hwndSource = (HwndSource)PresentationSource.FromVisual(window);
            this._hwndSource.AddHook(new HwndSourceHook(WndProc));
            if (window.WindowStyle == WindowStyle.None)
            {
                window.StateChanged += Window_StateChanged;
            }
        }

        /// <summary>
        /// A null flag keeps the current setting, which starts as true. A non-null flag replaces
        /// it. Otherwise this behaves like the one-argument overload.
        /// </summary>
        public void AddHook(Window window, bool? isEnableDoubleClickToMaximize)
        {
            if (isEnableDoubleClickToMaximize != null)
            {
                this._isEnableDoubleClickToMaximize = isEnableDoubleClickToMaximize;
            }
            this._window = window;
            this._hwndSource = (HwndSource)PresentationSource.FromVisual(window);
            this._hwndSource.AddHook(new HwndSourceHook(WndProc));
            if (window.WindowStyle == WindowStyle.None)
            {
                window.StateChanged += Window_StateChanged;
            }
        }

        /// <summary>
        /// Detaches WndProc from the HwndSource stored by the latest AddHook. It does nothing if
        /// AddHook was never called.
        /// </summary>
        internal void RemoveWindow(Window window)
        {
            if (this._hwndSource != null)
            {
                this._hwndSource.RemoveHook(WndProc);
            }
        }

        /// <summary>
        /// <para>Custom Window Proc about check Nearest Monitor Work Area or Size.</para>
        /// </summary>
        /// <param name="hwnd">Window Handle</param>
        /// <param name="msg">Window Messages</param>
        /// <param name="wParam">Param Value</param>
        /// <param name="lParam">Param Value</param>
        /// <param name="handled">Param Value</param>
        /// <returns>IntPtr Value</returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // handled stays false here, so the message still goes on to later processing after
            // OnGetMinMaxInfo has called SetMinMaxInfo.
            if (_window.WindowStyle == WindowStyle.None)
            {
                switch (msg)
                {
                    case NativeMethods.WM_GETMINMAXINFO:
                        return this.OnGetMinMaxInfo(hwnd, msg, wParam, lParam);
                }
            }

            // The field is never null in the code shown, because AddHook only assigns non-null
            // values over the default true. Marking WM_NCLBUTTONDBLCLK as handled suppresses the
            // default maximize/restore on a caption double-click.
            if (!(bool)this._isEnableDoubleClickToMaximize)
            {
                switch (msg)
                {
                    case NativeMethods.WM_NCLBUTTONDBLCLK:
                        handled = true;
                        break;
                }
            }

            return IntPtr.Zero;
        }

        private IntPtr OnGetMinMaxInfo(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            NativeMethods.MINMAXINFO minMaxInfo = NativeMethods.GetMinMaxInfo(lParam);
            // この Window が存在するディスプレイから取得するために hwnd を渡す
            this._configurableMaxRect = this.GetConfigurableMaxRect(hwnd);
            if (_configurableMaxRect.HasValue)
            {
                // The position is the work area's offset from the monitor origin, and the size is
                // the work-area size. A 1920x1080 monitor with a 40 px taskbar at the bottom gives
                // position (0,0) and size 1920x1040. With a 60 px taskbar on the left it gives
                // position (60,0) and size 1860x1080.
                minMaxInfo.ptMaxPosition.x = (int)_configurableMaxRect.Value.X;
                minMaxInfo.ptMaxPosition.y = (int)_configurableMaxRect.Value.Y;
                minMaxInfo.ptMaxSize.x = (int)_configurableMaxRect.Value.Width;
                minMaxInfo.ptMaxSize.y = (int)_configurableMaxRect.Value.Height;
                NativeMethods.SetMinMaxInfo(minMaxInfo, ref lParam);
                // Applies the new caps right away when the window is already maximized, for
                // example after moving to another monitor.
                if ((_window.WindowState == WindowState.Maximized))
                {
                    SetMaxWindowRect(this._configurableMaxRect);
                }
            }
            // Window が最大化されたときの wndproc で独自に(?) 扱う領域を設定しているので, return 0 して何もしないようにしている
            return IntPtr.Zero;
        }

        /// <summary>
        /// This handler is subscribed only for borderless windows. It uses the rect cached by the
        /// latest WM_GETMINMAXINFO, and while none has arrived that rect is null, so the caps are
        /// cleared.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            // システムメニューから「最大化」「元に戻す」が選ばれたときも呼ばれるので
            // TaskBar を避けた領域や、設定された ConfigurableMaxRect をもとに
            // MaxWidth / MaxWidth を存在するディスプレイの WorkArea / Monitor Size にして
            // Maximized 状態の Window が TaskBar や他のディスプレイを覆わないようにしている
            if (_window.WindowState == WindowState.Maximized)
            {
                SetMaxWindowRect(this._configurableMaxRect);
            }
            else
            {
                SetMaxWindowRect(null);
            }
        }

        /// <summary>
        /// Returns null when no monitor info is found. Math.Abs keeps the offsets and sizes
        /// non-negative.
        /// </summary>
        private Rect? GetConfigurableMaxRect(IntPtr hwnd)
        {
            Rect? rect = null;
            NativeMethods.MonitorInfo monitorInfo;
            if (NativeMethods.GetNearestMonitorInfo(hwnd, out monitorInfo))
            {
                Rect tempRect = new Rect();
                Point tempPoint = new Point();
                Size tempSize = new Size();
                tempPoint.X = Math.Abs(monitorInfo.WorkArea.Left - monitorInfo.Monitor.Left);
                tempPoint.Y = Math.Abs(monitorInfo.WorkArea.Top - monitorInfo.Monitor.Top);
                tempSize.Width = Math.Abs(monitorInfo.WorkArea.Right - monitorInfo.WorkArea.Left);
                tempSize.Height = Math.Abs(monitorInfo.WorkArea.Bottom - monitorInfo.WorkArea.Top);
                tempRect.Location = tempPoint;
                tempRect.Size = tempSize;
                rect = tempRect;
            }
            return rect;
        }

        /// <summary>
        /// Multiplies pixels by the DPI ratio. A 1040 px work area at 120 DPI gives 1040 × 0.8 =
        /// 832. A null rect sets infinity, which removes the limit so a restored window can be
        /// resized freely.
        /// </summary>
        private void SetMaxWindowRect(Rect? rect)
        {
            if (rect != null)
            {
                _window.MaxWidth = ((Rect)rect).Width * this._dpiRatioX;
                _window.MaxHeight = ((Rect)rect).Height * this._dpiRatioY;
            }
            else
            {
                _window.MaxWidth = Double.PositiveInfinity;
                _window.MaxHeight = Double.PositiveInfinity;
            }
        }
        #endregion
        #region Implement Implicitly
        internal void SetResizeBorderThickness(int thickness) { this._resizeBorderThickness = thickness; }
        internal void SetCaptionHeight(int height) { this._captionHeight = height; }
        #endregion
        #region Member
        /// <summary>
        /// Index passed to GetDeviceCaps for horizontal logical pixels per inch; 90 below is the
        /// vertical one.
        /// </summary>
        private const int LogPixelsX = 88;

        private const int LogPixelsY = 90;

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        private HwndSource _hwndSource;

        private Window _window;

        /// <summary>
        /// Written by OnGetMinMaxInfo and read by Window_StateChanged. It stays null until the
        /// first WM_GETMINMAXINFO, or whenever the monitor lookup fails.
        /// </summary>
        private Rect? _configurableMaxRect;

        private int _resizeBorderThickness = 4;

        private int _captionHeight = 24;

        private bool? _isEnableDoubleClickToMaximize = true;

        /// <summary>
        /// 96 divided by the screen DPI, so 1 means 96 DPI. The constructor overwrites this
        /// default.
        /// </summary>
        private float _dpiRatioX = 1;

        private float _dpiRatioY = 1;
        #endregion
        #region Public
        /// <summary>
        /// Clearing WS_SYSMENU removes the system menu along with the caption buttons. The window
        /// needs a created handle, since WindowInteropHelper.Handle is zero before that.
        /// </summary>
        public void DeleteCaptionButton(Window window)
        {
            var windowHandle = new WindowInteropHelper(window).Handle;
            var style = NativeMethods.GetWindowLong(windowHandle, (int)NativeMethods.GWL.GWL_STYLE);
            style = style & ~(int)NativeMethods.WindowStyles.WS_SYSMENU;
            NativeMethods.SetWindowLong(windowHandle, (int)NativeMethods.GWL.GWL_STYLE, style);
        }

        /// <summary>
        /// Clearing WS_MINIMIZEBOX disables minimizing from the caption.
        /// </summary>
        public void DisabledMinimizeButton(Window window)
        {
            var windowHandle = new WindowInteropHelper(window).Handle;
            var style = NativeMethods.GetWindowLong(windowHandle, (int)NativeMethods.GWL.GWL_STYLE);
            style = style & ~(int)NativeMethods.WindowStyles.WS_MINIMIZEBOX;
            NativeMethods.SetWindowLong(windowHandle, (int)NativeMethods.GWL.GWL_STYLE, style);
        }
        #endregion
    }
}
