/*
 * Runs a command whenever MonitorObserver reports a monitor change, until the element's window
 * closes or the behavior detaches. Subscribing happens on Loaded rather than on attach, because
 * that is when the window and dispatcher are captured. The monitor event may arrive on another
 * thread, so the command is marshalled onto the element's dispatcher.
 */
using TORVOVIK.View.Service;
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Input;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 窗体跨越显示器引起的配置监听
    /// </summary>
    public class SyncMonitorProfileBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand),
                                                                                    typeof(SyncMonitorProfileBehavior), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        private System.Windows.Threading.Dispatcher dispatcher_;
        private Window window_;

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.Loaded += OnLoaded;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            DisposeSelf();
        }

        /// <summary>
        /// Loaded can fire more than once. The old window's Closed handler and the monitor handler
        /// are removed before being added again, so repeated loads never stack subscriptions.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (window_ != null)
            {
                window_.Closed -= OnClosed;
            }

            window_ = Window.GetWindow(AssociatedObject);

            dispatcher_ = AssociatedObject.Dispatcher;

            MonitorObserver.Instance.MonitorChanged -= OnMonitorChanged;
            MonitorObserver.Instance.MonitorChanged += OnMonitorChanged;

            window_.Closed += OnClosed;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            DisposeSelf();
        }

        /// <summary>
        /// Also removes the Loaded handler, so once the window has closed the element does not
        /// subscribe again if it is loaded later.
        /// </summary>
        private void DisposeSelf()
        {
            AssociatedObject.Loaded -= OnLoaded;

            MonitorObserver.Instance.MonitorChanged -= OnMonitorChanged;

            if (window_ != null)
            {
                window_.Closed -= OnClosed;

                window_ = null;
            }
        }

        /// <summary>
        /// On the UI thread the command runs directly. Otherwise Invoke blocks the observer's
        /// thread until the command has finished on the dispatcher.
        /// </summary>
        private void OnMonitorChanged(object sender, EventArgs e)
        {
            if (dispatcher_.CheckAccess())
            {
                ExecuteCommand();
                return;
            }

            dispatcher_.Invoke(() => {
                ExecuteCommand();
            });
        }

        private void ExecuteCommand()
        {
            if (Command != null)
            {
                Command.Execute(null);
            }
        }
    }
}
