/*
 * Stops this scroll viewer from scrolling itself in response to the mouse wheel or to focus
 * changes, and hands the wheel input up to its logical parent instead. The wheel event is left
 * alone while any popup is open, or while a NumericUpDown that holds keyboard focus is under the
 * mouse, so those controls can use the wheel themselves.
 */
using TORVOVIK.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

namespace TORVOVIK.View.CustomControls
{
    public class FixedScrollViewer : ScrollViewer
    {
        public FixedScrollViewer()
        {
            this.PreviewMouseWheel += FixedScrollViewer_PreviewMouseWheel;
            this.RequestBringIntoView += FixedScrollViewer_RequestBringIntoView;
        }

        private void FixedScrollViewer_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops this viewer from scrolling a newly focused or
            // selected child into view, so moving focus never shifts the scroll offset.
            e.Handled = true;
        }

        private void FixedScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is ScrollViewer schv && e.Handled == false)
            {
                var popup = GetOpeningPopup();
                // The query is lazy, so FirstOrDefault stops at the first open popup. Returning
                // without setting Handled leaves the event to be handled normally.
                if (popup.FirstOrDefault() != null)
                {
                    return;
                }

                if (Keyboard.FocusedElement is FrameworkElement fe)
                {
                    if (fe.Parent is FrameworkElement parent && parent?.TemplatedParent != null)
                    {
                        if (parent.TemplatedParent.GetType() == typeof(NumericUpDown))
                        {
                            var parentUD = ViewUtility.SearchParentItem<NumericUpDown>(parent);
                            if (parentUD.IsMouseOver)
                            {
                                return;
                            }
                        }
                    }
                }
                // In all other cases the wheel is consumed here and re-raised as a bubbling
                // MouseWheel on the logical parent, so an enclosing element receives it instead.
                // If there is no UIElement parent, the input is dropped.
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = UIElement.MouseWheelEvent,
                    Source = sender
                };
                var parentElement = ((Control)sender).Parent as UIElement;
                parentElement?.RaiseEvent(eventArg);
            }
        }
        private static IEnumerable<Popup> GetOpeningPopup()
        {
            return PresentationSource.CurrentSources.OfType<HwndSource>()
                            .Select(h => h.RootVisual).OfType<FrameworkElement>()
                            .Select(f => f.Parent).OfType<Popup>().Where(p => p.IsOpen);

        }
    }
}
