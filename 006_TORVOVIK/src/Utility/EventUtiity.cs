/*
 * Turns WPF mouse events into WinMouseEventData records and hands them to a caller-supplied
 * callback. OnNotifyMouseEvent is the entry point: it checks the event type and picks one of the
 * two builder methods. For button events it also captures the mouse on the sender when a button is
 * pressed and releases it otherwise. Modifier keys come from the live keyboard state, not from the
 * event.
 */
using GALNENIA.Utility;
using System;
using System.Windows;
using System.Windows.Input;

namespace TORVOVIK.Utility
{
    internal static class EventUtiity
    {
        /// <summary>
        /// Plain mouse events such as moves have no click count, so ClickCount is always 0 here;
        /// button states and position are read from the event relative to relativeTo.
        /// </summary>
        public static WinMouseEventData MakeMouseEventData(MouseEventArgs e , IInputElement relativeTo)
        {
            return new WinMouseEventData()
            {
                isLeftButtonClicked   = (e.LeftButton   == MouseButtonState.Pressed),
                isMiddleButtonClicked = (e.MiddleButton == MouseButtonState.Pressed),
                isRightButtonClicked  = (e.RightButton  == MouseButtonState.Pressed),
                Position              = e.GetPosition(relativeTo),
                ClickCount            = 0,
                Modifiers             = Keyboard.Modifiers,
            };
        }

        public static WinMouseEventData MakeMouseButtonEventData(MouseButtonEventArgs e , IInputElement relativeTo)
        {
            return new WinMouseEventData()
            {
                isLeftButtonClicked   = (e.LeftButton   == MouseButtonState.Pressed),
                isMiddleButtonClicked = (e.MiddleButton == MouseButtonState.Pressed),
                isRightButtonClicked  = (e.RightButton  == MouseButtonState.Pressed),
                Position              = e.GetPosition(relativeTo),
                ClickCount            = e.ClickCount,
                Modifiers             = Keyboard.Modifiers,
            };
        }

        internal static void OnNotifyMouseEvent(object sender , MouseEventArgs e , Action<WinMouseEventData> notifyMouseEventAction)
        {
            // A sender that is not a UIElement cannot capture the mouse or give a position, so the
            // event is dropped without calling the callback.
            if ((sender as UIElement) == null)
            {
                return;
            }

            MouseButtonEventArgs buttonEventArgs;
            // MouseButtonEventArgs derives from MouseEventArgs, so the more specific type has to
            // be tested first or button events would lose their click count.
            if ((buttonEventArgs = (e as MouseButtonEventArgs)) != null)
            {
                // A null callback skips only the notification; mouse capture below is still
                // updated.
                if (notifyMouseEventAction != null)
                {
                    notifyMouseEventAction(MakeMouseButtonEventData(buttonEventArgs, (IInputElement)sender));
                }

                // Cause of IsHitTestVisible of MouseButtonEvents is false, I use captureMouse directly here.
                if (buttonEventArgs.ButtonState == MouseButtonState.Pressed)
                {
                    ((UIElement)sender).CaptureMouse();
                }
                else
                {
                    ((UIElement)sender).ReleaseMouseCapture();
                }
            }
            else
            {
                if (notifyMouseEventAction != null)
                {
                    notifyMouseEventAction(MakeMouseEventData(e, (IInputElement)sender));
                }
            }
        }
    }
}
