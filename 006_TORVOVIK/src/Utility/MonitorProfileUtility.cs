using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace TORVOVIK.Utility
{
    /// <summary>
    /// MonitorProfile utility
    /// </summary>
    internal static class MonitorProfileUtility
    {
        /// <summary>
        /// Get monitor information
        /// </summary>
        /// <param name="monitorHandle">Monitor handle (Send at hMonitor/MonitorFromWindow acquisition)</param>
        /// <returns>Monitor information</returns>
        public static NativeMethods.MonitorInfoEx? GetMonitorInfo(IntPtr monitorHandle)
        {
            // Win32 reads Size to decide which structure to fill. It must equal the extended
            // structure's size, or the device name is not returned.
            var monitorInfo = new NativeMethods.MonitorInfoEx()
            {
                Size       = Marshal.SizeOf(typeof(NativeMethods.MonitorInfoEx)),
                DeviceName = String.Empty
            };

            if (!NativeMethods.GetMonitorInfoEx(monitorHandle, ref monitorInfo))
            {
                // Returns null when the handle is not a valid monitor.
                return null;
            }

             return monitorInfo;
        }

        /// <summary>
        /// Get monitor profile path (For use with monitor specification)
        /// </summary>
        /// <param name="monitorName">Monitor name to specify</param>
        /// <returns>Monitor profile path</returns>
        public static string GetMonitorProfilePathWithMonitorName (string monitorName)
        {
            var  deviceContext = IntPtr.Zero;
            try
            {
                // Specify and acquire device context by device name
                deviceContext = NativeMethods.CreateDC(monitorName, monitorName, null, IntPtr.Zero);
                if (deviceContext == IntPtr.Zero)
                {
                    return null;
                }
                // Acquire ICM profile specified in device context
                var bufferSize = 0U;
                // With a null buffer, this call only writes the required length into bufferSize,
                // so its return value is ignored.
                NativeMethods.GetICMProfile(deviceContext, ref bufferSize, null);

                // If the size query failed, bufferSize stays 0 and the result is empty rather than
                // null.
                var iccgProfilePath = new StringBuilder((int)bufferSize);
                NativeMethods.GetICMProfile(deviceContext, ref bufferSize, iccgProfilePath);

                return iccgProfilePath.ToString();
            }
            finally
            {
                // Runs on every exit path, including the early return, so the DC is always
                // released.
                if (deviceContext != IntPtr.Zero)
                {
                    NativeMethods.DeleteDC(deviceContext);
                }

            }
        }

        /// <summary>
        /// Get monitor profile path (Specify window handle)
        /// </summary>
        /// <param name="hwnd">Window handle to specify</param>
        /// <returns>Monitor profile path</returns>
        public static string GetMonitorProfilePathWithHwnd(IntPtr hwnd)
        {
            // NEAREST still returns a monitor when the window is off-screen or spans several
            // monitors.
            var monitor = NativeMethods.MonitorFromWindow(hwnd, NativeMethods.MONITOR_DEFAULTTO.NEAREST);
            var info = GetMonitorInfo(monitor);
            if (info == null)
            {
                return null;
            }

            return GetMonitorProfilePathWithMonitorName(info.Value.DeviceName);
        }

        /// <summary>
        /// Get monitor profile path (Specify visual (UIElement, etc))
        /// </summary>
        /// <param name="visual">UIElement to specify</param>
        /// <returns>Monitor profile path</returns>
        public static string GetMonitorProfilePathWithVisual(Visual visual)
        {
            // The result is null when the visual is not connected to a window, or when its source
            // is not HWND-based.
            var targetControl = PresentationSource.FromVisual(visual) as HwndSource;
            if (targetControl == null)
            {
                return null;
            }

            return GetMonitorProfilePathWithHwnd(targetControl.Handle);
        }
    }
}
