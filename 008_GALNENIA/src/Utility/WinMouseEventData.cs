/*
 * Mutable holder for one mouse event: which of the left, middle and right buttons were clicked,
 * the pointer position as a WPF Point, the keyboard modifier flags and a click count. Each
 * property is a plain get and set over its backing field, with no validation or change
 * notification. Any value, such as a negative click count, is stored as given.
 */
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.InteropServices;
using GALNENIA.Common;
using System.Windows;

namespace GALNENIA.Utility
{
    public class WinMouseEventData
    {
        private bool isLeftButtonClicked_;
        public bool isLeftButtonClicked
        {
            // U1 marshals the bool as a single byte instead of the four-byte default; the middle
            // and right button properties use the same attribute pair.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isLeftButtonClicked_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isLeftButtonClicked_ = value;
            }
        }
        private bool isMiddleButtonClicked_;
        public bool isMiddleButtonClicked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isMiddleButtonClicked_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isMiddleButtonClicked_ = value;
            }
        }
        private bool isRightButtonClicked_;
        public bool isRightButtonClicked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isRightButtonClicked_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isRightButtonClicked_ = value;
            }
        }
        private Point position_;
        public Point Position
        {
            get
            {
                return position_;
            }
            set
            {
                position_ = value;
            }
        }
        private System.Windows.Input.ModifierKeys modifiers_;
        /// <summary>
        /// ModifierKeys is a flags enum, so several modifiers can be held at once, such as Control
        /// | Shift.
        /// </summary>
        public System.Windows.Input.ModifierKeys Modifiers
        {
            get
            {
                return modifiers_;
            }
            set
            {
                modifiers_ = value;
            }
        }
        /// <summary>
        /// Not limited to 1 or 2; callers decide what counts such as 3 mean.
        /// </summary>
        private int clickCount_;
        public int ClickCount
        {
            get
            {
                return clickCount_;
            }
            set
            {
                clickCount_ = value;
            }
        }
    }
}
