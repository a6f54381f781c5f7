/*
 * Holds the frame size setting window model's native callback pointers and lets the link's
 * installers fill them. Each installer stores the pointer it is handed in a static field, so every
 * instance of the model shares one callback per event, and a later call replaces the earlier
 * pointer. The Logic part's property setters pass the matching field to Set, and the two overrides
 * give the base class the construct and destruct pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.GWFrameSizeSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWFrameSizeSettingWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr canBeAspectRatioFixedChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// Passed both when OpenFrameSizeEditWindow stores a new edit model and when
        /// CloseFrameSizeEditWindow clears the property to null.
        /// </summary>
        internal static IntPtr frameSizeEditWindowChangedCallback_;
        /// <summary>
        /// Passed only when FrameSizes is replaced: Remove and an adding Store build a new list,
        /// but a Store that edits an entry changes that entry in place and leaves the list unset.
        /// </summary>
        internal static IntPtr frameSizesChangedCallback_;
        internal static IntPtr hasEditedChangedCallback_;
        /// <summary>
        /// Remove keeps the index within the shorter list, e.g. removing index 2 of three sizes
        /// gives Min(2, 1) = 1, and removing the last size left gives -1.
        /// </summary>
        internal static IntPtr selectedIndexChangedCallback_;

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
    partial class GWFrameSizeSettingWindowPresentationModelLink
    {
        private static unsafe void ManagedPModelInstallCanBeAspectRatioFixedChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.canBeAspectRatioFixedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFrameSizeEditWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.frameSizeEditWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFrameSizesChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.frameSizesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallHasEditedChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.hasEditedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallSelectedIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeSettingWindowPresentationModel.selectedIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
