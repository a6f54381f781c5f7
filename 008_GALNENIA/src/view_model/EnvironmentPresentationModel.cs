/*
 * Declares the callback slots of the environment model: constructed, destructing, and changes of
 * the current language type, language ID and unit type. Its overrides return the shared
 * constructed and destructing slots, and the installers in Module1 fill all five slots, which
 * every instance shares. ApplicationPresentationModel has its own slot for a change of
 * environment, separate from these.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.EnvironmentPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class EnvironmentPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Language ID and language type have separate slots, filled by separate installers.
        /// </summary>
        internal static IntPtr currentLanguageIDChangedCallback_;
        internal static IntPtr currentLanguageTypeChangedCallback_;
        internal static IntPtr currentUnitTypeChangedCallback_;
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
        internal static unsafe void EnvironmentPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.EnvironmentPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void EnvironmentPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.EnvironmentPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installed before the language ID slot below; the order does not matter, since each
        /// installer writes its own field.
        /// </summary>
        internal static unsafe void EnvironmentPresentationModelLink_InstallCurrentLanguageTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.EnvironmentPresentationModel.currentLanguageTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void EnvironmentPresentationModelLink_InstallCurrentLanguageIDChangedDelegate(void* callback)
        {
            galnenia.view_model.EnvironmentPresentationModel.currentLanguageIDChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the unit-type slot.
        /// </summary>
        internal static unsafe void EnvironmentPresentationModelLink_InstallCurrentUnitTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.EnvironmentPresentationModel.currentUnitTypeChangedCallback_ = (IntPtr)callback;
        }
    }
}
