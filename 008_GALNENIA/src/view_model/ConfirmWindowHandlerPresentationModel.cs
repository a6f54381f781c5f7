/*
 * Declares the callback slots of the model that holds a confirm window: confirm-window change,
 * constructed and destructing. Its overrides return the shared constructed and destructing slots,
 * and the installers in Module1 fill all three slots for every instance.
 * ConfirmWindowPresentationModel closes itself through this type's CloseConfirmWindow.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ConfirmWindowHandlerPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ConfirmWindowHandlerPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Internal and static, so one pointer serves every handler and any code in the assembly
        /// can read it.
        /// </summary>
        internal static IntPtr confirmWindowChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;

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

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// Stores the pointer as an IntPtr; a later call replaces it.
        /// </summary>
        internal static unsafe void ConfirmWindowHandlerPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowHandlerPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ConfirmWindowHandlerPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowHandlerPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ConfirmWindowHandlerPresentationModelLink_InstallConfirmWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowHandlerPresentationModel.confirmWindowChangedCallback_ = (IntPtr)callback;
        }
    }
}
