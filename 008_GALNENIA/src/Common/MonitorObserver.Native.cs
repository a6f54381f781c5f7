using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GALNENIA.Common
{
    /// <summary>The native side of <see cref="MonitorObserver.Observe"/>.</summary>
    internal static partial class Module1
    {
        /// <summary>The observer's state: the monitor layout seen at the last observation.</summary>
        private sealed class ObserverState
        {
            public string LastLayout;
        }

        private static readonly ObserverState observer_ = new ObserverState();

        /// <summary>The monitor observer (its state is the layout seen last).</summary>
        internal static object CurrentObserver()
        {
            return observer_;
        }

        /// <summary>
        /// True when the monitors (their names, bounds and which is primary) differ from those seen
        /// at the previous call.
        /// </summary>
        internal static bool HasMonitorLayoutChanged(object observer)
        {
            var state = (ObserverState)observer;
            var layout = string.Join(";", Screen.AllScreens.Select(screen => screen.DeviceName + screen.Bounds + screen.Primary));
            var previous = Interlocked.Exchange(ref state.LastLayout, layout);
            return previous != null && previous != layout;
        }
    }
}
