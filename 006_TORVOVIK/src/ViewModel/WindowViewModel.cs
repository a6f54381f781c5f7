/*
 * Forwards window lifecycle events to the window presentation model link; each call does nothing
 * without a link.
 */
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public abstract class WindowViewModel : VisualViewModel
    {
        /// <summary>
        /// Goes through the virtual OnWindowLoaded, so a subclass can run code before or after the
        /// link is told.
        /// </summary>
        public void WindowLoaded()
        {
            OnWindowLoaded();
        }

        protected virtual void OnWindowLoaded()
        {
            var windowModelLink = (WindowPresentationModelLink)Link;
            if (windowModelLink != null)
                windowModelLink.WindowLoaded();
        }

        public void WindowContentRendered()
        {
            var windowModelLink = (WindowPresentationModelLink)Link;
            if (windowModelLink != null)
                windowModelLink.WindowContentRendered();
        }

        /// <summary>
        /// Returns false when there is no link; otherwise it returns whatever the link's
        /// WindowClosing returns.
        /// </summary>
        public bool WindowClosing()
        {
            var windowModelLink = (WindowPresentationModelLink)Link;
            return windowModelLink != null && windowModelLink.WindowClosing();
        }

        public void WindowClosed()
        {
            var windowModelLink = (WindowPresentationModelLink)Link;
            if (windowModelLink != null)
                windowModelLink.WindowClosed();
        }

        protected WindowViewModel() : base() { }
    }
}
