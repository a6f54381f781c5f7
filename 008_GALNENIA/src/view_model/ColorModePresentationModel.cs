/*
 * Holds one color mode's display name for the view, the type of the entries in
 * ColorManagementSettingsAreaPresentationModel's ColorModes list. Its Name setter hands the field
 * and a static slot to Set, and the three installers in NativeModule fill the slots that every
 * instance shares.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ColorModePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ColorModePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;

        private string name_;

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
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

namespace GALNENIA.ViewModel
{
    internal static partial class NativeModule
    {
        /// <summary>
        /// Each installer stores its pointer as an IntPtr; a later call replaces it for every mode.
        /// </summary>
        internal static unsafe void ColorModePresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.ColorModePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ColorModePresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.ColorModePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Name setter.
        /// </summary>
        internal static unsafe void ColorModePresentationModelLink__set_NameChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorModePresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
