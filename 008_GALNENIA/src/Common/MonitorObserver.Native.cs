using System;
using System.Threading;

namespace GALNENIA.Common
{
    /// <summary>
    /// The monitor layout that <see cref="MonitorObserver"/> watches: the view supplies how to read
    /// it (for instance its screens' bounds as text); with none supplied the layout never changes.
    /// </summary>
    public static class MonitorLayout
    {
        private static Func<string> provider_;

        public static Func<string> Provider
        {
            get { return provider_; }
            set { provider_ = value; }
        }

        internal static string Current()
        {
            var provider = provider_;
            return provider == null ? string.Empty : provider() ?? string.Empty;
        }
    }

    /// <summary>The native side of <see cref="MonitorObserver.Observe"/>.</summary>
    internal static partial class Module1
    {
        /// <summary>The observer's state: the layout seen at the last observation.</summary>
        private sealed class ObserverState
        {
            public string LastLayout;
        }

        private static readonly ObserverState observer_ = new ObserverState();

        /// <summary>The monitor observer (its state is the layout seen last).</summary>
        internal static object eka()
        {
            return observer_;
        }

        /// <summary>True when the monitor layout differs from the one seen at the previous call.</summary>
        internal static bool ekb(object observer)
        {
            var state = (ObserverState)observer;
            var layout = MonitorLayout.Current();
            var previous = Interlocked.Exchange(ref state.LastLayout, layout);
            return previous != null && previous != layout;
        }
    }
}
