/*
 * Declares the handlers a window supplies for the close, size-state change and minimize commands,
 * each taking the executed-event arguments.
 */
using System.Windows.Input;

namespace TORVOVIK.View.CustomControls.CustomTitle
{
    public interface ICustomTitleWindow
    {
        void CloseCustomWindow(object source, ExecutedRoutedEventArgs e);
        void SizeStateChangedCustomWindow(object source, ExecutedRoutedEventArgs e);
        void MinimizeCustomWindow(object source, ExecutedRoutedEventArgs e);
    }
}
