/*
 * Finds a top-level window by its exact title, filtered by whether it belongs to the current
 * process. It then shows, restores and brings that window to the foreground, or hides it.
 * Enumeration stops at the first match, and a blank title or no match gives a zero handle and a
 * false result.
 */
using System;
using System.Text;
using System.Windows;


namespace PrintJobManager.Utility
{
	internal static class WindowUtil
	{
		public static bool ShowWindowToTopMost( string title, bool isSelf )
		{
			var handle = GetWindowHandle( title, isSelf );
			if ( handle == IntPtr.Zero )
				return false;

			// A hidden window is shown first, then restored if it is minimized, so the foreground
			// call acts on a visible window.
			if ( !NativeMethods.IsWindowVisible( handle ) )
				NativeMethods.ShowWindow( handle, NativeMethods.WindowShowStyle.Show );

			if ( NativeMethods.IsIconic( handle ) )
				NativeMethods.ShowWindow( handle, NativeMethods.WindowShowStyle.Restore );

			return NativeMethods.SetForegroundWindow( handle );
		}

		public static bool HideWindow( string title, bool isSelf )
		{
			var handle = GetWindowHandle( title, isSelf );
			if ( handle == IntPtr.Zero )
				return false;

			return NativeMethods.ShowWindow( handle, NativeMethods.WindowShowStyle.Hide );
		}

		private static IntPtr GetWindowHandle( string title, bool isSelf )
		{
			if ( String.IsNullOrEmpty( title ) )
				return IntPtr.Zero;

			int selfPID = ProcessUtil.GetCurrentProcessId();

			IntPtr findHandle = IntPtr.Zero;
			NativeMethods.EnumWindows( delegate ( IntPtr hWnd, IntPtr lParam )
			{
				var windowTitle = GetWindowTitle( hWnd );
				if ( String.IsNullOrEmpty( windowTitle ) || !title.Equals( windowTitle ) )
					return 1;

				UInt32 threadPID = 0;
				NativeMethods.GetWindowThreadProcessId( hWnd, ref threadPID );
				// With isSelf false, this process's own windows are skipped; a second instance
				// uses this to find the first instance's window.
				if ( (selfPID == (long)threadPID) != isSelf )
					return 1;

				findHandle = hWnd;
				// Returning 0 stops EnumWindows, so the first matching window wins.
				return 0;
			}, IntPtr.Zero );

			return findHandle;
		}

		private static string GetWindowTitle( IntPtr hWnd )
		{
			// Text is read into 512 characters, so a longer title is cut off and cannot equal the
			// search title.
			var title = new StringBuilder( 512 );
			NativeMethods.GetWindowText( hWnd, title, title.Capacity );
			return title.ToString();
		}
	}
}
