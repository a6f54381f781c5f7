using System.Threading;

namespace GALNENIA.Common
{
    /// <summary>
    /// The synchronization context of the UI thread, which the main window's view model sets; the
    /// models post their work for the views through it.
    /// </summary>
    public static class Context
    {
        private static volatile SynchronizationContext uiContext_;

        public static SynchronizationContext UiContext
        {
            get { return uiContext_; }
            set { uiContext_ = value; }
        }
    }
}
