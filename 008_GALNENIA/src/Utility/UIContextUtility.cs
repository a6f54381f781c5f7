/*
 * A static property forwards reads and writes of the UI SynchronizationContext to
 * Context.UiContext, and a private constructor blocks instances.
 */
using System.Windows;
using System.Threading;
using System.Windows.Threading;
using GALNENIA.Common;

namespace GALNENIA.Utility
{
    public class UIContextUtility
    {
        static public SynchronizationContext UiContext
        {
            get { return Context.UiContext; }
            set { Context.UiContext = value; }
        }

        private UIContextUtility()
        {
        }
    }
}
