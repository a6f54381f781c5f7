/*
 * Keeps the native callbacks of the favorite register window model. Each NativeModule setter takes
 * a raw function pointer and stores it in one static slot of the model. The property setters in
 * the Logic part pass the changed slots to Set. The constructed and destructing slots reach the
 * base WindowPresentationModel through the overridden slot properties.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.FavoriteRegisterWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class FavoriteRegisterWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// The slots are static, so one pointer of each kind serves every instance; a slot holds
        /// IntPtr.Zero until its setter runs.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isOKChangedCallback_;
        internal static IntPtr isRegisterEnabledChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        /// <summary>
        /// Gives the base class this type's own constructed slot instead of another window's.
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
    internal static partial class NativeModule
    {
        /// <summary>
        /// The void pointer is cast to IntPtr and kept as it is; a later call replaces the pointer
        /// stored before.
        /// </summary>
        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_IsOKChangedDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.isOKChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_IsRegisterEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.isRegisterEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Name's setter passes this slot to Set on each change of the typed name.
        /// </summary>
        internal static unsafe void FavoriteRegisterWindowPresentationModelLink__set_NameChangedDelegate(void* callback)
        {
            galnenia.view_model.FavoriteRegisterWindowPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
