/*
 * Keeps the four native callback pointers of a print quality model in static IntPtr fields shared
 * by all instances. The private Install...DelegateNative methods of
 * PrintQualityInfoPresentationModelLink cast each void* to IntPtr and store it. IsEnabled and Name
 * pass their slots to Set. The ObjectPresentationModel base reads the constructed and destructing
 * slots through the two overrides.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintQualityInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isEnabledChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        /// <summary>
        /// Returns the field at the time it is read, so an installer that runs later is seen only
        /// by later reads.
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
    partial class PrintQualityInfoPresentationModelLink
    {
        private static unsafe void InstallConstructedDelegateNative(void* callback)
        {
            galnenia.view_model.PrintQualityInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallDestructingDelegateNative(void* callback)
        {
            galnenia.view_model.PrintQualityInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Overwrites any earlier pointer for every instance. IsEnabled's setter reads this slot
        /// anew each time it runs.
        /// </summary>
        private static unsafe void InstallIsEnabledChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PrintQualityInfoPresentationModel.isEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallNameChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PrintQualityInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
