/*
 * An attached behavior that turns mouse-wheel input on an element into horizontal scrolling of the
 * ScrollViewer that ViewUtility.SearchParentItem returns for that element. OnAttached hooks the
 * wheel handler to the element. On each wheel event the handler finds the viewer, subscribes
 * itself to that viewer's PreviewMouseWheel as well, shifts HorizontalOffset by the wheel delta
 * and marks the event handled. The viewer is kept in the ScrollViewer property so OnDetaching can
 * unsubscribe from both.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using TORVOVIK.Utility;

namespace TORVOVIK.View.CustomControls
{
    /// <summary>
    /// Behavior for scrolling list
    /// </summary>
    public class ScrollBehavior : Behavior<UIElement>
    {
        #region Private Property
        /// <summary>
        /// Scroll panel
        /// </summary>
        private ScrollViewer ScrollViewer { get; set; }
        #endregion

        #region public Property

        /// <summary>
        /// When false, a positive Delta (wheel forward) lowers the horizontal offset; true reverses
        /// the direction.
        /// </summary>
        public bool IsInverted { get; set; }
        #endregion

        #region Private Event

        /// <summary>
        /// Implement scroll with mouse
        /// </summary>
        private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var frameworkElement = AssociatedObject as FrameworkElement;
            ScrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(frameworkElement);
            if (ScrollViewer != null)
            {
                // Removing before adding keeps exactly one subscription on the viewer, because
                // removing a handler that is not attached does nothing.
                ScrollViewer.PreviewMouseWheel -= OnPreviewMouseWheel;
                ScrollViewer.PreviewMouseWheel += OnPreviewMouseWheel;
            }
            else
            {
                // With no ScrollViewer found, the event stays unhandled and normal wheel handling
                // continues.
                return;
            }
            // Example: offset 100 and Delta 120 request offset -20, or 220 when IsInverted is
            // true.
            var offset = IsInverted ? (ScrollViewer.HorizontalOffset + e.Delta) : (ScrollViewer.HorizontalOffset - e.Delta);
            ScrollViewer.ScrollToHorizontalOffset(offset);
            e.Handled = true;
            // A new MouseWheel event with the same delta is raised on the element, so listeners
            // for the bubbling wheel event still receive it after the preview event was marked
            // handled.
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent
            };
            AssociatedObject.RaiseEvent(eventArg);
        }
        #endregion

        #region Override Method

        /// <summary>
        /// behavior's initialization event
        /// Works when behavior is assgined to attachelement
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseWheel += OnPreviewMouseWheel;
        }

        /// <summary>
        /// Releasing event
        /// Works before the attach element is unload and detach behavior from attach element
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
            // Both subscriptions are removed, so a detached behavior no longer reacts to wheel
            // events on either the element or the viewer.
            AssociatedObject.PreviewMouseWheel -= OnPreviewMouseWheel;
            if (ScrollViewer != null)
            {
                ScrollViewer.PreviewMouseWheel -= OnPreviewMouseWheel;
            }
        }
        #endregion
    }
}
