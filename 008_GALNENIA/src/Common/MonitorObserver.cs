using System.Runtime.InteropServices;

namespace GALNENIA.Common
{
    /// <summary>
    /// Passes the value from eka straight to ekb and returns that result.
    /// </summary>
    public class MonitorObserver
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Observe()
        {
            return Module1.ekb(Module1.eka());
        }
    }
}
