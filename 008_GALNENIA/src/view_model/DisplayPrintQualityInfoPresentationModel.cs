/*
 * Declares the callback slots of a print-quality entry for display: constructed, destructing, name
 * change and type change. The installers are private static members of
 * DisplayPrintQualityInfoPresentationModelLink, so only that class can call them to fill the
 * slots, which every instance shares.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.DisplayPrintQualityInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class DisplayPrintQualityInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr typeChangedCallback_;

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
    partial class DisplayPrintQualityInfoPresentationModelLink
    {
        /// <summary>
        /// Despite Get in its name, it stores the pointer it is given as an IntPtr, replacing any
        /// earlier one; the three below do the same.
        /// </summary>
        private static unsafe void DPCLType_GetDelegate_CallConstructed(void* callback)
        {
            galnenia.view_model.DisplayPrintQualityInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void DPCLType_GetDelegate_CallDestructing(void* callback)
        {
            galnenia.view_model.DisplayPrintQualityInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the name-change slot; the next fills the type-change slot.
        /// </summary>
        private static unsafe void DPCLType_GetDelegate_CallNameChanged(void* callback)
        {
            galnenia.view_model.DisplayPrintQualityInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void DPCLType_GetDelegate_CallTypeChanged(void* callback)
        {
            galnenia.view_model.DisplayPrintQualityInfoPresentationModel.typeChangedCallback_ = (IntPtr)callback;
        }
    }
}
