/*
 * Keeps the three native callback pointers of a print purpose model in static IntPtr fields shared
 * by all instances. The private Install...DelegateNative methods of
 * PrintPurposeSettingPresentationModelLink cast their void* to IntPtr and store it. Name's setter
 * passes the name slot to Set. The ObjectPresentationModel base reads the other two slots through
 * ConstructedSlot and DestructingSlot.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintPurposeSettingPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;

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
    partial class PrintPurposeSettingPresentationModelLink
    {
        /// <summary>
        /// Installing again replaces the earlier pointer for every instance, and a null pointer
        /// stores IntPtr.Zero.
        /// </summary>
        private static unsafe void InstallConstructedDelegateNative(void* callback)
        {
            galnenia.view_model.PrintPurposeSettingPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallDestructingDelegateNative(void* callback)
        {
            galnenia.view_model.PrintPurposeSettingPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallNameChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PrintPurposeSettingPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
