using System.Runtime.InteropServices;

namespace GALNENIA.Common
{
    /// <summary>
    /// Passes the value from CurrentObserver straight to HasMonitorLayoutChanged and returns that result.
    /// </summary>
    public class MonitorObserver
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Observe()
        {
            return Module1.HasMonitorLayoutChanged(Module1.CurrentObserver());
        }
    }
}
