/*
 * Wraps a native window handle as a Windows Forms IWin32Window. The WPF constructor reads the
 * handle only once, and WindowInteropHelper gives IntPtr.Zero while the window has no native
 * window yet.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace TORVOVIK.Utility
{
    /// <summary>
    /// WPFのWindowをSystem.Windows.Formの素子として使う時に使う
    /// </summary>
    public sealed class Win32Window : System.Windows.Forms.IWin32Window
    {
        public Win32Window(IntPtr handle)
        {
            Handle = handle;
        }

        public Win32Window(Window window)
        {
            var helper = new WindowInteropHelper(window);
            Handle = helper.Handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
