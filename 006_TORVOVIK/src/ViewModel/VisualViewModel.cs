/*
 * Gives visual view models the parent's callback data through their link, returning IntPtr.Zero
 * when no link is attached.
 */
using GALNENIA.ViewModel;
using System;

namespace TORVOVIK.ViewModel
{
    public abstract class VisualViewModel : ObjectViewModel
    {
        public IntPtr GetCallbackDataOfParent()
        {
            var visualModelLink = (VisualPresentationModelLink)Link;
            if (visualModelLink != null)
                return visualModelLink.GetCallbackDataOfParent();
            return IntPtr.Zero;
        }

        protected VisualViewModel() : base() { }
    }
}
