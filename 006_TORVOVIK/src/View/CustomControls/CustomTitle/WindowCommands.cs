/*
 * Declares six routed commands owned by ICustomTitleWindow. They carry no handler logic; whatever
 * CommandBinding is attached to them decides what runs.
 */
using System.Windows;
using System.Windows.Input;

namespace TORVOVIK.View.CustomControls.CustomTitle
{
    internal class WindowCommands
    {
        /// <summary>
        /// Each command is one shared static instance, so bindings and invokers must refer to these
        /// same fields for routing to match.
        /// </summary>
        public static readonly ICommand CloseCommand = new RoutedCommand("CloseCommand", typeof(ICustomTitleWindow));

        public static readonly ICommand MinimizeCommand = new RoutedCommand("MinimizeCommand", typeof(ICustomTitleWindow));

        public static readonly ICommand MaximizeCommand = new RoutedCommand("MaximizeCommand", typeof(ICustomTitleWindow));

        public static readonly ICommand NormalCommand = new RoutedCommand("NormalCommand", typeof(ICustomTitleWindow));

        public static readonly ICommand OKCommand = new RoutedCommand("OKCommand", typeof(ICustomTitleWindow));

        public static readonly ICommand CancelCommand = new RoutedCommand("CancelCommand", typeof(ICustomTitleWindow));
    }
}
