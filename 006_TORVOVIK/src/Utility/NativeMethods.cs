/*
 * Declares the user32 and gdi32 entry points, flag values and sequential-layout structures used
 * for window placement, window style bits, monitor lookup and display device contexts, plus
 * helpers around WM_GETMINMAXINFO. The MINMAXINFO helpers copy the structure out of the memory
 * that lParam points to and back into it, so a message handler reads, edits and then writes it
 * back. GetNearestMonitorInfo sets the size field before the call, because the API uses it to tell
 * which structure it was given.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TORVOVIK.Utility
{
    /// <summary>
    /// user32 / gdi32 の呼び出しと構造体
    /// </summary>
    internal static class NativeMethods
    {
        #region Constants
        /// <summary>
        /// lParam of this message points to a MINMAXINFO that the handler may change before the
        /// window is sized or maximized.
        /// </summary>
        public const int WM_GETMINMAXINFO = 0x0024;

        /// <summary>
        /// Sent for a left double-click in the non-client area, such as the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        #endregion

        #region Enums
        /// <summary>
        /// ShowWindow / WINDOWPLACEMENT.showCmd の値
        /// </summary>
        public enum SW
        {
            /// <summary>
            /// These are the values GetWindowPlacement puts in WINDOWPLACEMENT.showCmd.
            /// </summary>
            SW_SHOWNORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
        }

        /// <summary>
        /// MonitorFromWindow の dwFlags
        /// </summary>
        public enum MONITOR_DEFAULTTO
        {
            /// <summary>
            /// NEAREST returns the closest monitor even when the window lies off every monitor, so
            /// the handle is not null.
            /// </summary>
            NEAREST = 2,
        }

        /// <summary>
        /// GetWindowLong / SetWindowLong の nIndex
        /// </summary>
        public enum GWL
        {
            /// <summary>
            /// Passed as int to GetWindowLong/SetWindowLong to read or write the WindowStyles bits.
            /// </summary>
            GWL_STYLE = -16,
        }

        /// <summary>
        /// The bits are combined with | and &amp; against the int from GetWindowLong(GWL_STYLE).
        /// </summary>
        [Flags]
        public enum WindowStyles
        {
            WS_MINIMIZEBOX = 0x00020000,
            WS_SYSMENU = 0x00080000,
        }
        #endregion

        #region Structures
        /// <summary>
        /// Field order and int size must match the Win32 POINT, since it is copied by layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// length must hold Marshal.SizeOf of this struct before GetWindowPlacement or
        /// SetWindowPlacement is called.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            /// <summary>
            /// The window's rectangle when it is neither minimized nor maximized.
            /// </summary>
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// ptMaxSize and ptMaxPosition set the maximized size and position; the two track sizes
        /// bound resizing by the user.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        /// <summary>
        /// WorkArea is the monitor rectangle minus the area taken by taskbars and docked bars.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MonitorInfo
        {
            public int Size;
            public RECT Monitor;
            public RECT WorkArea;
            public uint Flags;
        }

        /// <summary>
        /// Unicode CharSet makes ByValTStr marshal DeviceName as 32 UTF-16 characters, matching the
        /// layout GetMonitorInfoW fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MonitorInfoEx
        {
            public int Size;
            public RECT Monitor;
            public RECT WorkArea;
            public uint Flags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
        }
        #endregion

        #region user32
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetCursorPos(out POINT lpPoint);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, MONITOR_DEFAULTTO dwFlags);

        /// <summary>
        /// Same entry point as GetMonitorInfoEx; the size written into MonitorInfo tells the API to
        /// leave out the device name.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetMonitorInfoW")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MonitorInfo lpmi);

        /// <summary>
        /// Size must be Marshal.SizeOf(MonitorInfoEx), otherwise DeviceName is not filled.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetMonitorInfoW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetMonitorInfoEx(IntPtr hMonitor, ref MonitorInfoEx lpmi);
        #endregion

        #region gdi32
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// A DC made here is released with DeleteDC.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateDCW", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// lpcbName is in characters; a null buffer only writes the length needed.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetICMProfileW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetICMProfile(IntPtr hdc, ref uint lpcbName, StringBuilder lpszFilename);
        #endregion

        #region Helpers
        /// <summary>
        /// WM_GETMINMAXINFO の lParam が指す MINMAXINFO を読む
        /// </summary>
        public static MINMAXINFO GetMinMaxInfo(IntPtr lParam)
        {
            // Returns a copy; changes to it reach Windows only after SetMinMaxInfo writes it back.
            return (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));
        }

        /// <summary>
        /// MINMAXINFO を lParam が指す領域へ書き戻す
        /// </summary>
        public static void SetMinMaxInfo(MINMAXINFO minMaxInfo, ref IntPtr lParam)
        {
            // fDeleteOld is false because MINMAXINFO holds only ints and owns nothing in that
            // memory to free.
            Marshal.StructureToPtr(minMaxInfo, lParam, false);
        }

        /// <summary>
        /// Window に最も近いモニタの情報を取得する
        /// </summary>
        public static bool GetNearestMonitorInfo(IntPtr hwnd, out MonitorInfo monitorInfo)
        {
            // Setting Size to the smaller struct makes the API fill only the rectangles and Flags.
            monitorInfo = new MonitorInfo { Size = Marshal.SizeOf(typeof(MonitorInfo)) };
            var monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTO.NEAREST);
            return GetMonitorInfo(monitor, ref monitorInfo);
        }
        #endregion
    }
}
