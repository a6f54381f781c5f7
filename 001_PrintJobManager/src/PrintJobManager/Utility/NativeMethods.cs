/*
 * Declares the user32 functions that find and bring forward a window: enumerate top-level windows
 * through a callback, read each one's owning process ID, title and visibility, then restore it if
 * minimized and put it in the foreground.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace PrintJobManager.Utility
{
	/// <summary>
	/// The user32 calls that WindowUtil makes.
	/// </summary>
	internal static class NativeMethods
	{
		#region Types

		/// <summary>
		/// nCmdShow values of ShowWindow.
		/// </summary>
		public enum WindowShowStyle : int
		{
			Hide = 0,
			Show = 5,
			/// <summary>
			/// Restore (9) returns a minimized window to its earlier size and position, which Show
			/// (5) does not do.
			/// </summary>
			Restore = 9,
		}

		/// <summary>
		/// EnumWindows callback: return nonzero to go on, zero to stop.
		/// </summary>
		public delegate int EnumWindowsProc( IntPtr hWnd, IntPtr lParam );

		#endregion


		#region user32

		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool IsWindowVisible( IntPtr hWnd );

		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool IsIconic( IntPtr hWnd );

		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool ShowWindow( IntPtr hWnd, WindowShowStyle nCmdShow );

		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool SetForegroundWindow( IntPtr hWnd );

		/// <summary>
		/// The callback delegate is only called during this call, so it needs to stay alive only
		/// until EnumWindows returns.
		/// </summary>
		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool EnumWindows( EnumWindowsProc lpEnumFunc, IntPtr lParam );

		/// <summary>
		/// Returns the thread ID; the process ID is written through lpdwProcessId.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern uint GetWindowThreadProcessId( IntPtr hWnd, ref UInt32 lpdwProcessId );

		/// <summary>
		/// CharSet.Unicode binds GetWindowTextW; the StringBuilder needs a capacity of at least
		/// nMaxCount, and the return value is the count of characters copied.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Unicode )]
		public static extern int GetWindowText( IntPtr hWnd, StringBuilder lpString, int nMaxCount );

		#endregion
	}
}
