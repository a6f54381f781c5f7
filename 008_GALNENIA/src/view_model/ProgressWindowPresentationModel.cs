/*
 * Declares the progress window's model: a message, a cancel flag, and static native callback slots
 * for both, plus slots for construction and destruction. Cancel is the only method, and all it
 * does is set IsCanceled, so stopping the work depends on whoever runs it checking that flag. The
 * private installers in the link's partial store each pointer they are handed.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ProgressWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isCanceledChangedCallback_;
        internal static IntPtr messageChangedCallback_;

        /// <summary>
        /// No constructor sets this, so Message starts as null.
        /// </summary>
        private string message_;
        /// <summary>
        /// Starts false. Cancel only ever turns it true, and only the public setter can clear it,
        /// so a reused window stays cancelled until something assigns false.
        /// </summary>
        private bool isCanceled_;

        public string Message
        {
            get { return message_; }
            set { Set(ref message_, value, messageChangedCallback_); }
        }

        public bool IsCanceled
        {
            get { return isCanceled_; }
            set { Set(ref isCanceled_, value, isCanceledChangedCallback_); }
        }

        /// <summary>Asks the work behind the window to stop: IsCanceled turns true and its owner sees it.</summary>
        public void Cancel()
        {
            // Goes through the setter, so the change is handed to Set with the IsCanceled slot
            // like any other assignment.
            IsCanceled = true;
        }

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Windows
{
    partial class ProgressWindowPresentationModelLink
    {
        private static unsafe void ProgressWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ProgressWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ProgressWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ProgressWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ProgressWindowPresentationModelLink_InstallIsCanceledChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressWindowPresentationModel.isCanceledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ProgressWindowPresentationModelLink_InstallMessageChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressWindowPresentationModel.messageChangedCallback_ = (IntPtr)callback;
        }
    }
}
