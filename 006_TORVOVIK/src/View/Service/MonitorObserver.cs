/*
 * Polls an external monitor check once per second from a single shared instance and raises
 * MonitorChanged whenever that check reports true. The System.Timers.Timer starts in the private
 * constructor when Instance is first touched and runs until Stop is called. Its Elapsed handler
 * runs on a thread-pool thread, so MonitorChanged subscribers are called off the UI thread.
 */
using System;
using System.Timers;

namespace TORVOVIK.View.Service
{
    public sealed class MonitorObserver
    {
        private MonitorObserver()
        {
            timer_ = new Timer()
            {
                Enabled = true,
                AutoReset = true,
                Interval = 1000
            };
            timer_.Elapsed += new ElapsedEventHandler(this.OnTimerEvent);
            timer_.Start();
        }

        public static MonitorObserver Instance { get; } = new MonitorObserver();

        public event EventHandler MonitorChanged;

        public void Stop()
        {
            timer_.Stop();
        }

        private void OnTimerEvent(object source, ElapsedEventArgs e)
        {
            // Skips this tick while a previous Observe call is still running, so slow checks do
            // not pile up.
            if (isPolling_)
            {
                return;
            }
            try
            {
                isPolling_ = true;
                bool status = GALNENIA.Common.MonitorObserver.Observe();
                if (status) {
                    RaiseMonitorChanged();
                }
            }
            finally
            {
                isPolling_ = false;
            }
        }

        private void RaiseMonitorChanged()
        {
            MonitorChanged?.Invoke(this, new EventArgs());
        }

        private Timer timer_;
        private bool isPolling_;
    }
}
