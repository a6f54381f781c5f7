/*
 * Keeps the six native callback pointers of the layout type model in static fields and lets native
 * code install them through Module1. Each install method converts its void* to IntPtr and
 * overwrites one field, so a later install replaces the pointer for every instance at once. The
 * four change slots go with the setters in the logic part, and the construction and destruction
 * slots reach the base class through the two overrides.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.LayoutTypeInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutTypeInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isOperationChangedCallback_;
        internal static IntPtr isSeparatorChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr typeChangedCallback_;

        /// <summary>
        /// Returns the static field, so every instance hands the base class the same pointer, which
        /// is IntPtr.Zero until its installer runs.
        /// </summary>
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
        /// Install order does not matter: each of the six installers writes its own field and
        /// touches no other.
        /// </summary>
        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.typeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallIsOperationChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.isOperationChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutTypeInfoPresentationModelLink_InstallIsSeparatorChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutTypeInfoPresentationModel.isSeparatorChangedCallback_ = (IntPtr)callback;
        }
    }
}
